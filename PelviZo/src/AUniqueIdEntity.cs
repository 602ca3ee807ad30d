using System;

namespace PelviZo
{
    /// <summary>
    /// Classe qui sera utilisée par les entitées voulant avoir une propiété Id
    /// </summary>
    public class AUniqueIdEntity : AObservableEntity
    {
        private String m_id;

        public String Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Méthode permettant de comparer des entitées !
        /// Vérifie qu'ils ont la MÊME classe mère AUniqueIdEntity, si c'est le cas on vérifie que les ID des objets sont les mêmes
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Only subclasses match: a plain AUniqueIdEntity is never equal to anything, itself
            // included; different subclasses with the same Id compare equal.
            if (obj != null && obj.GetType().IsSubclassOf(typeof(AUniqueIdEntity)) )
            {
                AUniqueIdEntity o = (AUniqueIdEntity)obj;
                // Two entities whose Id is null are never equal, even the same instance.
                if (o.Id != null)
                {
                    return o.Id.Equals(Id);
                }
            }
            
            return false;
        }

        public override int GetHashCode()
        {
            // Every entity without an Id shares the hash -1; changing Id after insertion into a
            // hashed collection loses the entry.
            if (Id != null)
            {
                return Id.GetHashCode();
            }
            return -1;
        }
    }
}
