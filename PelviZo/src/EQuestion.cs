/*
 * Describes one question: captions, a QuestionType, numeric bounds, answers, table items, and a
 * tree of child questions under an optional parent. Most setters raise PropertyChanged with their
 * property name so bound views refresh. Object links such as Parent are marked XmlIgnore and
 * mirrored by id strings, so only the ids are serialized. Flags ending in Setted record which
 * optional settings were given explicitly. Setting both bound flags keeps MaximumValue at or above
 * MinimumValue. Equality and hashing come from Id through AUniqueIdEntity.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace PelviZo
{
    /// <summary>
    /// Entité définissant une question
    /// </summary>
    public class EQuestion : AUniqueIdEntity
    {
        private String m_longCaption;
        private String m_shortCaption;
        private String m_shortcut;
        /// <summary>
        /// Questions whose date type is never assigned use both date and time.
        /// </summary>
        private DateType m_dateType = DateType.DATETIME;
        private QuestionType m_type;
        private double m_minimumValue;
        private double m_maximumValue;
        private ObservableCollection<EAnswer> m_answers;
        private ObservableCollection<EItem> m_items;
        private String m_oldLongCaption;
        private ObservableCollection<EQuestion> m_childrens;
        private EQuestion m_parent;
        /// <summary>
        /// Having no parent is represented by an empty string, not null, both here and when the
        /// Parent setter clears it.
        /// </summary>
        private String m_parentId = String.Empty;
        private bool m_maximumValueSetted = false;
        private bool m_minimumValueSetted = false;
        private bool m_maxResponseNumberSetted = false;
        private int m_order;
        private int m_maxResponseNumber;
        private bool m_longCaptionViewSetted;
        private bool m_isAllowDontKnow;

        public String ParentId
        {
            // Reads the parent's live Id when the object link exists. Otherwise it returns the
            // deserialized or assigned string.
            get { return Parent == null ? m_parentId : Parent.Id; }
            set { m_parentId = value; }
        }

        public bool LongCaptionViewSetted
        {
            get { return m_longCaptionViewSetted; }
            set 
            { 
                m_longCaptionViewSetted = value;
                NotifyPropertyChanged("LongCaptionViewSetted");
            }
        }

        public int MaxResponseNumber
        {
            get { return m_maxResponseNumber; }
            set 
            {
                // Any assignment marks the value as explicitly set, including 0. The
                // eight-argument constructor writes the field directly, so it does not set this
                // flag.
                MaxResponseNumberSetted = true;
                m_maxResponseNumber = value;
                NotifyPropertyChanged("MaxResponseNumber");
            }
        }

        [XmlIgnore]
        public String LongCaptionView
        {
            // Reads the same field as LongCaption. Only writing through this property sets
            // LongCaptionViewSetted.
            get { return LongCaption; }
            set 
            { 
                LongCaption = value;
                // Once this is true, later LongCaption writes stop raising LongCaptionView
                // notifications.
                LongCaptionViewSetted = true;
                NotifyPropertyChanged("LongCaptionView");
            }
        }

        public bool MaxResponseNumberSetted
        {
            get { return m_maxResponseNumberSetted; }
            set 
            { 
                m_maxResponseNumberSetted = value;
                NotifyPropertyChanged("MaxResponseNumberSetted");
            }
        }

        public bool MinimumValueSetted
        {
            get { return m_minimumValueSetted; }
            set 
            {
                m_minimumValueSetted = value;
                NotifyPropertyChanged("MinimumValueSetted");

                // Runs only when the flag is assigned, not when MinimumValue changes. For example,
                // with Max already flagged, Min = 10 and Max = 5, setting this flag to true lowers
                // MinimumValue to 4.
                if (MinimumValueSetted && MaximumValueSetted)
                {
                    if (MaximumValue < MinimumValue)
                    {
                        MinimumValue = MaximumValue - 1;
                    }
                }
            }
        }

        public bool MaximumValueSetted
        {
            get { return m_maximumValueSetted; }
            set 
            { 
                m_maximumValueSetted = value;
                NotifyPropertyChanged("MaximumValueSetted");

                // Mirrors the minimum check but moves the other bound. With Min = 10 and Max = 5,
                // setting this flag to true raises MaximumValue to 11.
                if (MaximumValueSetted && MinimumValueSetted)
                {
                    if (MaximumValue < MinimumValue)
                    {
                        MaximumValue = MinimumValue + 1;
                    }
                }
            }
        }

        [XmlIgnore]
        public EQuestion Parent
        {
            get { return m_parent; }
            set 
            { 
                m_parent = value;
                if (Parent != null)
                {
                    ParentId = Parent.Id;
                }
                else
                {
                    ParentId =  String.Empty;
                }
                NotifyPropertyChanged("Parent");
                // ParentId is derived from Parent, so it is notified together with Parent.
                NotifyPropertyChanged("ParentId");
            }
        }

        public ObservableCollection<EQuestion> Childrens
        {
            get { return m_childrens; }
            set 
            { 
                m_childrens = value;
                NotifyPropertyChanged("Childrens");
            }
        }

        public String OldLongCaption
        {
            get { return m_oldLongCaption; }
            set { m_oldLongCaption = value; }
        }

        public DateType DateType
        {
            get { return m_dateType; }
            set 
            { 
                m_dateType = value;
                NotifyPropertyChanged("DateType");
            }
        }

        public String LongCaption
        {
            get { return m_longCaption; }
            set
            {
                // Keeps the previous caption before overwriting it. On the first assignment
                // OldLongCaption becomes null.
                OldLongCaption = m_longCaption;
                m_longCaption = value;
                
                NotifyPropertyChanged("LongCaption");

                if (!LongCaptionViewSetted)
                {
                    NotifyPropertyChanged("LongCaptionView");
                }
            }
        }

        public String ShortCaption
        {
            get { return m_shortCaption; }
            set
            {
                m_shortCaption = value;
                NotifyPropertyChanged("ShortCaption");
            }
        }

        public String Shortcut
        {
            get { return m_shortcut; }
            set 
            { 
                // Keeps at most 49 characters: a 60-character shortcut keeps its first 49, and
                // shorter ones stay whole. A null value throws here, through the constructors as
                // well.
                m_shortcut = value.Substring(0,Math.Min(value.Length,49));
                NotifyPropertyChanged("Shortcut");
            }
        }

        public ObservableCollection<EAnswer> Answers
        {
            get { return m_answers; }
            set 
            { 
                m_answers = value;
                NotifyPropertyChanged("Answers");
            }
        }

        public ObservableCollection<EItem> Items
        {
            get { return m_items; }
            set 
            { 
                m_items = value;
                NotifyPropertyChanged("Items");
            }
        }

        public QuestionType Type
        {   
            get { return m_type; }
            set 
            { 
                m_type = value;
                NotifyPropertyChanged("Type");
            }
        }

        public double MinimumValue
        {
            get { return m_minimumValue; }
            set
            {
                m_minimumValue = value;
                NotifyPropertyChanged("MinimumValue");
            }
        }

        public double MaximumValue
        {
            get { return m_maximumValue; }
            set
            {
                m_maximumValue = value;
                NotifyPropertyChanged("MaximumValue");
            }
        }

        public int Order
        {
            get { return m_order; }
            set
            {
                m_order = value;
                NotifyPropertyChanged("Order");
            }
        }

        public bool IsLoop
        {
            // Derived from Type with no notification of its own. Only the two loop types return
            // true.
            get { return Type == QuestionType.LOOP_MULTIPLE_QUESTION || Type == QuestionType.LOOP_SINGLE_QUESTION; }
        }

        public bool IsClosed
        {
            // True only for single-choice and multiple-choice questions.
            get { return Type == QuestionType.SINGLE_QUESTION || Type == QuestionType.MULTIPLE_QUESTION; }
        }

        public bool IsAllowDontKnow
        {
            get { return m_isAllowDontKnow; }
            set 
            { 
                m_isAllowDontKnow = value;
                NotifyPropertyChanged("IsAllowDontKnow");
            }
        }


        /// <summary>
        /// Chains to this() so Childrens exists before the setters run. Answers and Items are
        /// stored exactly as passed, null included.
        /// </summary>
        public EQuestion(String p_longCaption, String p_shortCaption, String p_shortcut, ObservableCollection<EAnswer> p_answers, QuestionType p_questionType, ObservableCollection<EItem> p_items, bool p_isAllowDontKnow)
            : this()
        {
            LongCaption = p_longCaption;
            ShortCaption = p_shortCaption;
            Shortcut = p_shortcut;
            Answers = p_answers;
            Type = p_questionType;
            Items = p_items;
            IsAllowDontKnow = p_isAllowDontKnow;
        }

        public EQuestion(String p_longCaption, String p_shortCaption, String p_shortcut, ObservableCollection<EAnswer> p_answers, QuestionType p_questionType, ObservableCollection<EItem> p_items, bool p_isAllowDontKnow, int p_maxResponseNumber)
            : this(p_longCaption, p_shortCaption, p_shortcut, p_answers, p_questionType, p_items, p_isAllowDontKnow)
        {
            // Writes the field directly, so MaxResponseNumberSetted stays false and no
            // notification is raised.
            m_maxResponseNumber = p_maxResponseNumber;
        }

        public EQuestion()
        {
            // Only Childrens is created here. Answers and Items stay null until assigned.
            Childrens = new ObservableCollection<EQuestion>();
        }

        public override string ToString()
        {
            return LongCaption;
        }
    }
}
