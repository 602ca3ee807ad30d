namespace QualeNex.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built lazily on first use; two threads could both create one, and
                // the last one stored wins.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The name must match the embedded .resx resource's full name or every lookup
                    // returns null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QualeNex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // A null culture makes lookups use the thread's current UI culture.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ALLOWDK.
        /// </summary>
        internal static string ALLOWDK {
            get {
                // GetString returns null for a missing key, and the caller then gets null.
                return ResourceManager.GetString("ALLOWDK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à /Syvonix/Syvonix Design 5.1/SyvonixDesign.exe.
        /// </summary>
        internal static string ASKIADESIGNPATH {
            get {
                return ResourceManager.GetString("ASKIADESIGNPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à /Syvonix/Syvonix Design 5.1/SyvonixDesign.exe.
        /// </summary>
        internal static string ASKIADESIGNPATHX86 {
            get {
                return ResourceManager.GetString("ASKIADESIGNPATHX86", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier le type des questions, &quot;{0}&quot; sera changé pour &quot;{1}&quot; Continuer ?.
        /// </summary>
        internal static string CHANGEQUESTIONTYPE {
            get {
                return ResourceManager.GetString("CHANGEQUESTIONTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier le type des questions en déplaçant des questions en hors d&apos;une boucle, la boucle sera supprimée. Continuer ?.
        /// </summary>
        internal static string CHANGEQUESTIONTYPELOOP {
            get {
                return ResourceManager.GetString("CHANGEQUESTIONTYPELOOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CHAPTER.
        /// </summary>
        internal static string CHAPTERQUESTIONVALUE {
            get {
                return ResourceManager.GetString("CHAPTERQUESTIONVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CLOSEDQUESTION.
        /// </summary>
        internal static string CLOSEDQUESTIONVALUE {
            get {
                return ResourceManager.GetString("CLOSEDQUESTIONVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les questions existantes seront effacées, continuer ?.
        /// </summary>
        internal static string CONFIRMERASEPREVIOUS {
            get {
                return ResourceManager.GetString("CONFIRMERASEPREVIOUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DATE.
        /// </summary>
        internal static string DATEQUESTIONVALUE {
            get {
                return ResourceManager.GetString("DATEQUESTIONVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DATETYPE.
        /// </summary>
        internal static string DATETYPE {
            get {
                return ResourceManager.GetString("DATETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DECIMALS.
        /// </summary>
        internal static string DECIMALS {
            get {
                return ResourceManager.GetString("DECIMALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à False.
        /// </summary>
        internal static string DEFAULTADDTOEND {
            get {
                return ResourceManager.GetString("DEFAULTADDTOEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à False.
        /// </summary>
        internal static string DEFAULTALLOWDONTKNOW {
            get {
                return ResourceManager.GetString("DEFAULTALLOWDONTKNOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1.
        /// </summary>
        internal static string DEFAULTMAXRESPONSENUMBER {
            get {
                return ResourceManager.GetString("DEFAULTMAXRESPONSENUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Syvonix Design n&apos;a pas pu être trouvé sur votre poste.
        ///Voulez vous rechercher le programme ?.
        /// </summary>
        internal static string DESIGNNOTPRESENT {
            get {
                return ResourceManager.GetString("DESIGNNOTPRESENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ELEMENTTYPE.
        /// </summary>
        internal static string ELEMENTTYPE {
            get {
                return ResourceManager.GetString("ELEMENTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semblerait que le document ne contienne pas de questions, veuillez en créer au moins une..
        /// </summary>
        internal static string EMPTYSURVEY {
            get {
                return ResourceManager.GetString("EMPTYSURVEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        internal static string ERRORCAPTION {
            get {
                return ResourceManager.GetString("ERRORCAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID.
        /// </summary>
        internal static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La sélection est incorrecte, veuillez resélectionner votre tableau..
        /// </summary>
        internal static string INCORRECTSELECTION {
            get {
                return ResourceManager.GetString("INCORRECTSELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;opération demandée n&apos;est pas valide pour le moment, veuillez re-essayer..
        /// </summary>
        internal static string INVALIDOPERATION {
            get {
                return ResourceManager.GetString("INVALIDOPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ITEMS.
        /// </summary>
        internal static string ITEMS {
            get {
                return ResourceManager.GetString("ITEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LONGCAPTION.
        /// </summary>
        internal static string LONGCAPTION {
            get {
                return ResourceManager.GetString("LONGCAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LOOP.
        /// </summary>
        internal static string LOOP {
            get {
                return ResourceManager.GetString("LOOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à #1.
        /// </summary>
        internal static string LOOPPHRASES {
            get {
                return ResourceManager.GetString("LOOPPHRASES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LOOPQUESTION.
        /// </summary>
        internal static string LOOPQUESTIONVALUE {
            get {
                return ResourceManager.GetString("LOOPQUESTIONVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MAX.
        /// </summary>
        internal static string MAX {
            get {
                return ResourceManager.GetString("MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MAXRESPONSE.
        /// </summary>
        internal static string MAXRESPONSE {
            get {
                return ResourceManager.GetString("MAXRESPONSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MIN.
        /// </summary>
        internal static string MIN {
            get {
                return ResourceManager.GetString("MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MODALITIES.
        /// </summary>
        internal static string MODALITIES {
            get {
                return ResourceManager.GetString("MODALITIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MODALITY.
        /// </summary>
        internal static string MODALITY {
            get {
                return ResourceManager.GetString("MODALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il est nécessaire de définir une question pour le libellé d&apos;accroche (au moins 4 characters).
        ///Veuillez mettre à jour pour la question &quot;{0}&quot;.
        /// </summary>
        internal static string NOASSOCIATEDQUESTION {
            get {
                return ResourceManager.GetString("NOASSOCIATEDQUESTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NUMERIC.
        /// </summary>
        internal static string NUMERICQUESTIONVALUE {
            get {
                return ResourceManager.GetString("NUMERICQUESTIONVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OPENQUESTION.
        /// </summary>
        internal static string OPENQUESTIONVALUE {
            get {
                return ResourceManager.GetString("OPENQUESTIONVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ORDER.
        /// </summary>
        internal static string ORDER {
            get {
                return ResourceManager.GetString("ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_answers_24px {
            get {
                // The cast throws if the resource exists but is not a Bitmap; a missing key
                // returns null.
                object obj = ResourceManager.GetObject("qt_answers_24px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_answers_32px {
            get {
                object obj = ResourceManager.GetObject("qt_answers_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_closed_32px {
            get {
                object obj = ResourceManager.GetObject("qt_closed_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_date_32px {
            get {
                object obj = ResourceManager.GetObject("qt_date_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_expand_32px_off {
            get {
                // This resource key uses hyphens while the property uses underscores; the lookup
                // uses the key.
                object obj = ResourceManager.GetObject("qt-expand-32px-off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_export_32px {
            get {
                object obj = ResourceManager.GetObject("qt_export_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_loop_32px {
            get {
                object obj = ResourceManager.GetObject("qt_loop_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_loop_answers_16px {
            get {
                object obj = ResourceManager.GetObject("qt_loop_answers_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_loop_items_16px {
            get {
                object obj = ResourceManager.GetObject("qt_loop_items_16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_multi_loop_32px {
            get {
                object obj = ResourceManager.GetObject("qt_multi_loop_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_multiple_32px {
            get {
                object obj = ResourceManager.GetObject("qt_multiple_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_numeric_32px {
            get {
                object obj = ResourceManager.GetObject("qt_numeric_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_open_32px {
            get {
                object obj = ResourceManager.GetObject("qt_open_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_settings_32px {
            get {
                object obj = ResourceManager.GetObject("qt_settings_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Bitmap qt_single_loop_32px {
            get {
                object obj = ResourceManager.GetObject("qt_single_loop_32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QUESTION.
        /// </summary>
        internal static string QUESTION {
            get {
                return ResourceManager.GetString("QUESTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QUESTIONCAPTION.
        /// </summary>
        internal static string QUESTIONCAPTION {
            get {
                return ResourceManager.GetString("QUESTIONCAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QUESTIONS.
        /// </summary>
        internal static string QUESTIONS {
            get {
                return ResourceManager.GetString("QUESTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QUESTIONTYPE.
        /// </summary>
        internal static string QUESTIONTYPE {
            get {
                return ResourceManager.GetString("QUESTIONTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Question.
        /// </summary>
        internal static string QUESTIONTYPEVALUE {
            get {
                return ResourceManager.GetString("QUESTIONTYPEVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QualeNexUserData.xml.
        /// </summary>
        internal static string SETTINGSFILENAME {
            get {
                return ResourceManager.GetString("SETTINGSFILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SHORTCAPTION.
        /// </summary>
        internal static string SHORTCAPTION {
            get {
                return ResourceManager.GetString("SHORTCAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SHORTCUT.
        /// </summary>
        internal static string SHORTCUT {
            get {
                return ResourceManager.GetString("SHORTCUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SURVEY.
        /// </summary>
        internal static string SURVEY {
            get {
                return ResourceManager.GetString("SURVEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TRANSLATED.
        /// </summary>
        internal static string TRANSLATED {
            get {
                return ResourceManager.GetString("TRANSLATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à VERSION.
        /// </summary>
        internal static string VERSION {
            get {
                return ResourceManager.GetString("VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez sélectionner la totalité de votre tableau.
        /// </summary>
        internal static string WHOLETABLESELECTED {
            get {
                return ResourceManager.GetString("WHOLETABLESELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à questionnaire.asc.
        /// </summary>
        internal static string XMLTEMPFILEPATH {
            get {
                return ResourceManager.GetString("XMLTEMPFILEPATH", resourceCulture);
            }
        }
    }
}
