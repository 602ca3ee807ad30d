/*
 * Links survey entities (questions, answers and loop items) to Word content controls and keeps
 * both sides in step. Each entity is stored as XML in a custom XML part whose id sits in its
 * control's Tag, and two dictionaries map an object to its control and a control ID back to its
 * object. At start-up the controller loads settings, builds the task pane over the top-level
 * question list, hooks document events and rebuilds the entity tree from the controls already in
 * the document. User commands add questions, which get a bookmark and receive a control only when
 * saveObjects runs, or answers and items under the question selected in the pane. Property changes
 * are written back into the stored XML node by node, and removals from collections or from the
 * document drop the matching map entries and controls. m_lockSetSelectedQuestion is raised around
 * code-driven selection changes so the pane does not move the document selection in return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using PelviZo;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using System.Collections.ObjectModel;
using QualeNex_View;
using Microsoft.Office.Tools;
using System.Xml.Linq;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace QualeNex
{
    public partial class Controller
    {
        //mapping between a content control and its object
        Dictionary<object, ContentControl> m_objectControlMap;
        //reverse map
        Dictionary<string, object> m_controlObjectMap;
        /// <summary>
        /// Top-level questions only; children live in their parent's Childrens. The pane is built
        /// over this same collection, and removing from it deletes the matching control through
        /// m_questions_CollectionChanged.
        /// </summary>
        ObservableCollection<EQuestion> m_questions;
        UserControl_QualeNexTaskPane m_view;
        CustomTaskPane m_syvonixAddInPane;
        /// <summary>
        /// Set by removeContentControl just before the object is unmapped.
        /// </summary>
        string m_lastDeletedContentControlId;
        object m_lastDeletedObject;
        /// <summary>
        /// Captured in createItem before isCreationConfirmed runs, because that step can delete
        /// controls inside the selection.
        /// </summary>
        Range m_selectedRange;
        /// <summary>
        /// Highest order handed out so far. Starting at 1, the first appended question gets Order
        /// 2, and m_maxOrder then becomes 2.
        /// </summary>
        int m_maxOrder = 1;
        /// <summary>
        /// -1 means no pending value. Otherwise it holds the order of a question that was just
        /// replaced in isCreationConfirmed, so the next created question takes over its place.
        /// </summary>
        int m_previousOrder = -1;
        /// <summary>
        /// While true, m_view_SelectedQuestionChanged ignores pane selection changes, so code that
        /// selects a question in the pane does not also move the Word selection.
        /// </summary>
        bool m_lockSetSelectedQuestion = false;
        /// <summary>
        /// Starts at 0 and gives each new question a temporary Id, used only to name its bookmark
        /// ("bookmark0", "bookmark1", ...). saveQuestion then replaces it with the content control
        /// ID.
        /// </summary>
        int m_nextQuestionId;

        /// <summary>
        /// Holds committed values and Temp copies; the settings dialog edits the Temp copies.
        /// </summary>
        ESettings m_settings;
        Window_Settings m_settingsView;


        /// <summary>
        /// Settings are loaded before the view because AddToEnd is read from them, and the question
        /// list is created before the view because the view is bound to it. Events are hooked last.
        /// Any failure is shown rather than thrown, so fields set after the failing step stay null.
        /// </summary>
        public Controller()
        {
            try
            {
                loadSettings();
                m_questions = new ObservableCollection<EQuestion>();
                m_objectControlMap = new Dictionary<object, ContentControl>();
                m_controlObjectMap = new Dictionary<string, object>();
                m_view = new UserControl_QualeNexTaskPane(m_questions);
                m_view.AddToEnd = m_settings.DefaultAddToEnd;
                m_syvonixAddInPane = SyvonixAddIn.CustomTaskPanes.Add(m_view,"Qualenex");
                m_syvonixAddInPane.DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionRight;
                m_syvonixAddInPane.Width = 1000;

                InitEvents();
            }
            catch (Exception e)
            {
                CDisplay.Instance.showError(e.Message);
            }
        }

        private void loadSettings()
        {
            // The settings file is looked up in the add-in's base directory. Defaults are used
            // only when no file is there.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + ConstantStrings.SETTINGSFILENAME))
            {
                loadSettingsFromFile();
            }
            else
            {
                loadDefaultSettings();
            }
           
        }

        private void loadDefaultSettings()
        {
            m_settings = new ESettings(ConstantStrings.DEFAULTMAXRESPONSENUMBER, ConstantStrings.DEFAULTADDTOEND, ConstantStrings.DEFAULTALLOWDONTKNOW);
            // Copies the committed values into the Temp ones so the dialog opens with them.
            cancelSettings();
        }

        private void loadSettingsFromFile()
        {
            string xmlSettings = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + ConstantStrings.SETTINGSFILENAME);
            // The file must hold serialized ESettings XML; other content makes the cast throw into
            // the constructor's catch.
            m_settings = (ESettings) XmlEntitiesGenerator.createObjectFromXml(xmlSettings);
            cancelSettings();
        }

        /// <summary>
        /// Everything is hooked only when a document is open. Otherwise no collection, pane or
        /// document events are wired and no items are loaded. The document handlers are bound to
        /// whichever document is active at this moment.
        /// </summary>
        private void InitEvents()
        {
            if (SyvonixAddIn.Context.Documents.Count > 0){
                m_questions.CollectionChanged += new NotifyCollectionChangedEventHandler(m_questions_CollectionChanged);
                m_view.SelectedQuestionChanged += new UserControl_QualeNexTaskPane.SelectedQuestionChangedDelegate(m_view_SelectedQuestionChanged);
                SyvonixAddIn.Context.ActiveDocument.ContentControlOnEnter += Controller_ContentControlOnEnter;
                SyvonixAddIn.Context.ActiveDocument.ContentControlAfterAdd += Controller_ContentControlAfterAdd;
                SyvonixAddIn.Context.ActiveDocument.ContentControlBeforeDelete += Controller_ContentControlBeforeDelete;
                loadDocumentItems();
            }
        }

        /// <summary>
        /// Gives back the questions stored in the document's content controls, then links each
        /// question tree again, since the links are not part of the stored XML.
        /// </summary>
        private void loadDocumentItems()
        {
            // The first pass builds one object per control in document order. A child found before
            // its parent is linked later, when the parent's own load looks for already mapped
            // questions whose ParentId matches it.
            foreach (ContentControl l_contentControl in Globals.Factory.GetVstoObject(SyvonixAddIn.Context.ActiveDocument).ContentControls)
            {
                loadContentControl(l_contentControl);
            }
            // A snapshot is iterated because mapContentControlQuestion removes children from
            // m_questions during the loop.
            foreach (EQuestion l_question in m_questions.ToList())
            {
                mapContentControlQuestion(l_question);
                listenChildrensEvent(l_question);
            }
        }

        /// <summary>
        /// Selects the question's text in the document, its content control's range or else its
        /// bookmark's, unless the change came from the document itself.
        /// </summary>
        private void m_view_SelectedQuestionChanged(EQuestion p_question)
        {
            // A null question, or a change raised while the lock is up, leaves the document
            // selection where it is.
            if (!m_lockSetSelectedQuestion && p_question != null)
            {
                if (m_objectControlMap.ContainsKey(p_question) && m_objectControlMap[p_question] != null)
                {
                    m_objectControlMap[p_question].Range.Select();
                }
                else if (SyvonixAddIn.Context.ActiveDocument.Bookmarks.Exists("bookmark" + p_question.Id))
                {
                    SyvonixAddIn.Context.ActiveDocument.Bookmarks["bookmark" + p_question.Id].Range.Select();
                }
            }
        }

        /// <summary>
        /// Writes every question, children included, into the document: a question without a
        /// content control gets one over its bookmark, whose Tag names the XML part holding it; a
        /// question that has one gets a new part from its current state, and the old part goes.
        /// </summary>
        public void saveObjects()
        {
            foreach (EQuestion l_question in m_questions)
            {
                saveQuestion(l_question);
            }
        }

        /// <summary>
        /// For a question with a control, the new part is added and written to the Tag before the
        /// old part is deleted, so the Tag never names a part that is gone. A question without a
        /// control must have its "bookmark"+Id bookmark, because the Bookmarks indexer throws when
        /// the name is missing. createContentControl then replaces the question's Id with the new
        /// control's ID.
        /// </summary>
        private void saveQuestion(EQuestion p_question)
        {
            if (m_objectControlMap.ContainsKey(p_question) && m_objectControlMap[p_question] != null)
            {
                Microsoft.Office.Core.CustomXMLParts l_xmlParts = Globals.Factory.GetVstoObject(SyvonixAddIn.Context.ActiveDocument).CustomXMLParts;
                ContentControl l_contentControl = m_objectControlMap[p_question];
                Microsoft.Office.Core.CustomXMLPart l_oldXmlPart = l_xmlParts.SelectByID(l_contentControl.Tag);
                l_contentControl.Tag = l_xmlParts.Add(XmlEntitiesGenerator.generateObjectXML(p_question)).Id;
                if (l_oldXmlPart != null)
                {
                    l_oldXmlPart.Delete();
                }
            }
            else
            {
                Range l_range = SyvonixAddIn.Context.ActiveDocument.Bookmarks["bookmark" + p_question.Id].Range;
                createContentControl(WdContentControlType.wdContentControlRichText, p_question.LongCaption, p_question, l_range);
            }
            // Children are saved after their parent, which gives each child's control its own XML
            // part as well.
            foreach (EQuestion l_child in p_question.Childrens)
            {
                saveQuestion(l_child);
            }
        }



        /// <summary>
        /// Entering any mapped control selects its owning question in the pane; answers and items
        /// resolve to their Question. Types are compared exactly, so any other mapped type yields
        /// null. The lock keeps the pane's selection handler from moving the document selection
        /// back.
        /// </summary>
        void Controller_ContentControlOnEnter(ContentControl ContentControl)
        {
            if (m_controlObjectMap.ContainsKey(ContentControl.ID))
            {
                object mappedObject = m_controlObjectMap[ContentControl.ID];
                EQuestion question = null;
                if (mappedObject != null)
                {
                    if (mappedObject.GetType() == typeof(EQuestion))
                    {
                        question = (EQuestion)mappedObject;
                    }
                    else if (mappedObject.GetType() == typeof(EAnswer))
                    {
                        question = ((EAnswer)mappedObject).Question;
                    }
                    else if (mappedObject.GetType() == typeof(EItem))
                    {
                        question = ((EItem)mappedObject).Question;
                    }
                    m_lockSetSelectedQuestion = true;
                    m_view.setSelectedQuestion(question);
                    m_lockSetSelectedQuestion = false;
                }
            }
        }


        private void loadContentControl(ContentControl p_contentControl)
        {
            createObjectFromContentControl(p_contentControl);
        }

        /// <summary>
        /// Linear scan over all controls of the document. Returns null when no control has that ID,
        /// and mapContentControlQuestion then maps the question to null, a case the selection and
        /// save code check for.
        /// </summary>
        private ContentControl getContentControlById(string p_contentControlId)
        {
           
            foreach (ContentControl contentControl in Globals.Factory.GetVstoObject(SyvonixAddIn.Context.ActiveDocument).ContentControls)
            {
                if (contentControl.ID.Equals(p_contentControlId))
                {
                    return contentControl;
                }
            }
            return null;
        }

        private void Object_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Relationship properties and view-only text are skipped. Every other property name
            // must match an element under the type's root element in the stored XML, because
            // updateObjectXml writes it there.
            if (!e.PropertyName.Equals("MaxResponseNumber") 
                && !e.PropertyName.Equals("Answers") 
                && !e.PropertyName.Equals("Question") 
                && !e.PropertyName.Equals("Items")
                && !e.PropertyName.Equals("Parent")
                && !e.PropertyName.Equals("Childrens")
                && !e.PropertyName.Equals("LongCaptionView")
                && !e.PropertyName.Equals("ItemTextView")
                && !e.PropertyName.Equals("AnswerTextView"))
            {
                updateObjectXml(sender, e.PropertyName);
            }
        }

        /// <summary>
        /// Runs after loading to repair links the XML does not keep. Each child gets its Parent, is
        /// taken out of the top-level list and is handled recursively, and answers and items get
        /// their Question. The ContainsKey check prevents a second Add, which would throw for a key
        /// already mapped by createObjectFromContentControl.
        /// </summary>
        private void mapContentControlQuestion(EQuestion p_question)
        {
            if (!m_controlObjectMap.ContainsKey(p_question.Id))
            {
                m_controlObjectMap.Add(p_question.Id, p_question);
                m_objectControlMap.Add(p_question, getContentControlById(p_question.Id));
            }
            if(p_question.Childrens!=null && p_question.Childrens.Count>0){
                foreach (EQuestion child in p_question.Childrens)
                {
                    // The parent is set first: removing the child from the top-level list then only
                    // rewrites its ParentId, instead of deleting its control.
                    child.Parent = p_question;
                    if (m_questions.Contains(child)) {
                        m_questions.Remove(child);
                    }
                    mapContentControlQuestion(child);
                }
            }
            if (p_question.Answers != null && p_question.Answers.Count > 0)
            {
                foreach (EAnswer answer in p_question.Answers)
                {
                    answer.Question = p_question;
                }
            }
            if (p_question.Items != null && p_question.Items.Count > 0)
            {
                foreach (EItem item in p_question.Items)
                {
                    item.Question = p_question;
                }
            }
            

        }


        /// <summary>
        /// A probe question that carries only the parent's Id is tested as a key of
        /// m_objectControlMap, and the parent is then read from m_controlObjectMap by that same Id.
        /// The method returns null for a null ParentId or for a parent not mapped yet.
        /// </summary>
        private EQuestion getParentQuestion(EQuestion p_question)
        {
            if (p_question != null && p_question.ParentId!=null) 
            {
                EQuestion parent = new EQuestion();
                parent.Id = p_question.ParentId;
                if (m_objectControlMap.ContainsKey(parent))
                {
                    return (EQuestion)m_controlObjectMap[parent.Id];
                }
            }
            return null;

        }

        /// <summary>
        /// Controls whose Tag names no XML part are skipped. The part's XML is turned back into an
        /// EQuestion, EAnswer or EItem, attached to its owner where that owner is already mapped,
        /// and then mapped to the control.
        /// </summary>
        private void createObjectFromContentControl(ContentControl l_contentControl)
        {
            try
            {
                Microsoft.Office.Core.CustomXMLPart l_xmlPart = Globals.Factory.GetVstoObject(SyvonixAddIn.Context.ActiveDocument).CustomXMLParts.SelectByID(l_contentControl.Tag);
                if (l_xmlPart != null)
                {
                    object l_object = XmlEntitiesGenerator.createObjectFromXml(l_xmlPart.XML);
                    EQuestion parent;
                    if (l_object.GetType() == typeof(EQuestion))
                    {
                        EQuestion l_question = (EQuestion)l_object;
                        // The object is mapped only at the end of this method, so any write-back
                        // raised while its Id is set below finds no control and leaves the stored
                        // XML untouched.
                        l_question.PropertyChanged += new PropertyChangedEventHandler(Object_PropertyChanged);
                        // A null or empty ParentId marks a top-level question.
                        if ((l_question.ParentId == null) || (l_question.ParentId == string.Empty))
                        {
                            m_questions.Add(l_question);
                        }
                        else
                        {
                            //Get parent  via ParentId
                            parent = getParentQuestion(l_question);
                            if ((parent != null))
                            {
                                if (parent.Childrens == null)
                                {
                                    parent.Childrens = new ObservableCollection<EQuestion>();
                                }
                                parent.Childrens.Add(l_question);
                                l_question.Parent = parent;
                            }
                            m_view.setSelectedQuestion(l_question);
                        }
                        
                        // Picks up children that were loaded before this question. Together with
                        // the parent lookup above, a parent and its child are linked whichever
                        // comes first in the document.
                        List<EQuestion> childrens = m_objectControlMap.Keys
                                .Where(l_key => l_key.GetType() == typeof(EQuestion) && ((EQuestion)l_key).ParentId == l_question.Id)
                                .Select(l_key => (EQuestion)l_key)
                                .ToList<EQuestion>();
                        if (childrens!=null && childrens.Count > 0)
                        {
                            if (l_question.Childrens == null)
                            {
                                l_question.Childrens = new ObservableCollection<EQuestion>();
                            }
                            foreach (EQuestion child in childrens)
                            {
                                child.Parent = l_question;
                                l_question.Childrens.Add(child);
                            }
                        }

                        // With m_maxOrder 1 and a loaded Order of 5, m_maxOrder becomes 6, so the
                        // next appended question gets 7.
                        if (l_question.Order > m_maxOrder)
                        {
                            m_maxOrder = l_question.Order + 1;
                        }
                        
                    }
                    else if (l_object.GetType() == typeof(EAnswer))
                    {
                        EAnswer l_answer = (EAnswer)l_object;
                        // An answer is attached only if its question is already mapped by
                        // QuestionId. Otherwise it is still mapped to its control below but
                        // belongs to no question.
                        if (m_controlObjectMap.ContainsKey(l_answer.QuestionId))
                        {
                            EQuestion question = (EQuestion)m_controlObjectMap[l_answer.QuestionId];
                            l_answer.Question = question;
                            l_answer.PropertyChanged += new PropertyChangedEventHandler(Object_PropertyChanged);
                            if (question.Answers == null)
                            {
                                question.Answers = new ObservableCollection<EAnswer>();
                                // The removal handler is hooked only when the collection is
                                // created here.
                                question.Answers.CollectionChanged += new NotifyCollectionChangedEventHandler(Answers_CollectionChanged);
                            }
                            question.Answers.Add(l_answer);
                        }
                    }
                    else if (l_object.GetType() == typeof(EItem))
                    {
                        EItem item = (EItem)l_object;
                        // Same rule as for answers: the item joins its question only if that
                        // question is already mapped.
                        if (m_controlObjectMap.ContainsKey(item.QuestionId))
                        {
                            EQuestion question = (EQuestion)m_controlObjectMap[item.QuestionId];
                            item.Question = question;
                            item.PropertyChanged += new PropertyChangedEventHandler(Object_PropertyChanged);
                            if (question.Items == null)
                            {
                                question.Items = new ObservableCollection<EItem>();
                                question.Items.CollectionChanged += new NotifyCollectionChangedEventHandler(Items_CollectionChanged);
                            }
                            question.Items.Add(item);
                        }
                    }
                    // The entity's Id is replaced by the control's ID so that it matches the key
                    // used in m_controlObjectMap.
                    if (l_object != null && l_object.GetType().IsSubclassOf(typeof(AUniqueIdEntity))) {
                        AUniqueIdEntity l_idEntity = (AUniqueIdEntity)l_object;
                        l_idEntity.Id = l_contentControl.ID;
                    }
                    // Dictionary.Add throws ArgumentException for an ID or object that is already
                    // mapped. The catch below swallows it, and that control is left out.
                    mapObjectContentControl(l_object, l_contentControl);
                }
            }
            catch (ArgumentException e){
                //Do nothing
            }
        }

        private void Controller_ContentControlAfterAdd(ContentControl NewContentControl, bool InUndoRedo)
        {

            // Controls added by this code arrive with InUndoRedo false and are already mapped by
            // createContentControl, so only undo and redo need to rebuild an object here.
            if (InUndoRedo)
            {
                //Création d'un nouvel objet quand le ContentControl est géré
                //Si InUndoRedo est vrai, le créateur du ContentControl ne gere pas, donc il reste 
                //à adapter un objet BO en conséquence.
                //Sinon, le gestionnaire de objet gère lui meme la creation du ContentControl et 
                //du BO.
                //Pas géré par les entités, il faut donc créer les objets d'abord.

                try
                {
                   createObjectFromContentControl(NewContentControl);
                }
                catch (Exception e)
                {
                    CDisplay.Instance.showError(e.Message);
                }
            }
        }



        /// <summary>
        /// Fires for every control Word deletes, whether the user or this code deletes it. false
        /// leaves deletion of the control to Word. Controls this code unmaps before deleting are
        /// not found by removeContentControl, so nothing happens for them.
        /// </summary>
        private void Controller_ContentControlBeforeDelete(ContentControl OldContentControl, bool InUndoRedo)
        {
            try
            {
                    m_lockSetSelectedQuestion = true;
                    removeContentControl(OldContentControl.ID, false);
                    m_lockSetSelectedQuestion = false;
            }
            catch (System.Exception e)
            {
                CDisplay.Instance.showError(e.Message);
            }

        }

        /// <summary>
        /// Also hooked on each question's Childrens by listenChildrensEvent. Only removals matter;
        /// each removed question goes to deleteObject, which either rewrites its ParentId or drops
        /// its control.
        /// </summary>
        public void m_questions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (object o in e.OldItems)
                {
                    deleteObject(o);
                }
            }
        }


        private void showError(string p_error){
            CDisplay.Instance.showError(p_error);
        }

        private bool confirm(string p_message){
            return CDisplay.Instance.askUser(p_message);
        }



        public void createItem(ItemType p_itemType)
        {
            try
            {
                // Nothing happens, and no message is shown, when the selection is missing or has
                // no text.
                if (SyvonixAddIn.Context.Selection != null && !string.IsNullOrEmpty(SyvonixAddIn.Context.Selection.Range.Text))
                {
                    m_selectedRange = SyvonixAddIn.Context.Selection.Range;
                    
                    if (isCreationConfirmed())
                    {
                        switch (p_itemType)
                        {
                            case ItemType.ANSWER:
                            case ItemType.LOOPANSWER:
                                // createAnswer and createLoopItem share the createItemsDelegate
                                // signature, so one method places either kind under the selected
                                // question.
                                createItems(createAnswer, p_itemType);
                                break;
                            case ItemType.SINGLE:
                                // The whole selected text is passed as the shortcut;
                                // createQuestion shortens it to the title when the title is
                                // shorter.
                                createQuestion(QuestionType.SINGLE_QUESTION, m_selectedRange.Text, m_selectedRange);
                                break;
                            case ItemType.MULTIPLE:
                                createQuestion(QuestionType.MULTIPLE_QUESTION, m_selectedRange.Text, m_selectedRange);
                                break;
                            case ItemType.DATE:
                                createQuestion(QuestionType.DATE_QUESTION, m_selectedRange.Text, m_selectedRange);
                                break;
                            case ItemType.ITEM:
                                createItems(createLoopItem, p_itemType);
                                break;
                            case ItemType.LOOP_SINGLE:
                                createQuestion(QuestionType.LOOP_SINGLE_QUESTION, m_selectedRange.Text, m_selectedRange);
                                break;
                            case ItemType.LOOP_MULTIPLE:
                                createQuestion(QuestionType.LOOP_MULTIPLE_QUESTION, m_selectedRange.Text, m_selectedRange);
                                break;
                            case ItemType.NUMERIC:
                                createQuestion(QuestionType.NUMERIC_QUESTION, m_selectedRange.Text, m_selectedRange);
                                break;
                            case ItemType.OPEN:
                                createQuestion(QuestionType.OPEN_QUESTION, m_selectedRange.Text, m_selectedRange);
                                break;
                            case ItemType.CHAPTER:
                                createQuestion(QuestionType.CHAPTER_QUESTION, m_selectedRange.Text, m_selectedRange);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An error in the middle of createItems must not leave the selection lock raised.
                m_lockSetSelectedQuestion = false;
                showError(e.Message);
            }
        }

        /// <summary>
        /// Controls in or around the selection that the add-in did not map are deleted without
        /// asking. For mapped ones the user must agree to replace each one; a replaced question's
        /// order is kept in m_previousOrder, so with several replaced questions the last one's
        /// order wins.
        /// </summary>
        private bool isCreationConfirmed()
        {
            bool res=true;
            List<ContentControl> rangeContentControls = getRangeContentControls(SyvonixAddIn.Context.Selection.Range);
            if (rangeContentControls != null && rangeContentControls.Count > 0)
            {
                foreach (ContentControl c in rangeContentControls) {
                    if (m_controlObjectMap.ContainsKey(c.ID)){
                        if (confirm(ConstantMessages.CONFIRMERASEPREVIOUS))
                        {
                            object previousObject = m_controlObjectMap[c.ID];
                            if (previousObject.GetType() == typeof(EQuestion))
                            {
                                m_previousOrder = ((EQuestion)previousObject).Order;
                            }
                            removeContentControl(c.ID, true);
                        }
                        else
                        {
                            // A refusal on any control cancels the whole creation and leaves the
                            // later controls alone; controls accepted earlier stay removed.
                            res = false;
                            break;
                        }
                    }
                    else{
                        //Case of the empty caption, we have to erase it because it has no data.
                        c.Delete(false);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// The mapping is removed first, deleting the control only when the request comes from the
        /// GUI. Then the object leaves its owning collection. The collection handlers then reach
        /// deleteObject(object), which finds no mapping left and does not delete the control a
        /// second time.
        /// </summary>
        private void removeContentControl(string p_contentControlId, bool p_deletedFromGui)
        {
            if (m_controlObjectMap.ContainsKey(p_contentControlId))
            {
                object o = m_controlObjectMap[p_contentControlId];
                m_lastDeletedObject = o;
                m_lastDeletedContentControlId = p_contentControlId;
                deleteObject(p_contentControlId, p_deletedFromGui);
                if (o.GetType() == typeof(EQuestion))
                {
                    removeQuestion((EQuestion)o);
                }
                else if (o.GetType() == typeof(EAnswer))
                {
                    removeAnswer((EAnswer)o);
                }
                else if (o.GetType() == typeof(EItem))
                {
                    removeItem((EItem)o);
                }

            }
        }

        /// <summary>
        /// The answer's Question and its Answers collection must be set; removing fires
        /// Answers_CollectionChanged.
        /// </summary>
        private void removeAnswer(EAnswer p_answer)
        {
            p_answer.Question.Answers.Remove(p_answer);
        }

        private void removeItem(EItem p_item)
        {
            p_item.Question.Items.Remove(p_item);
        }

        /// <summary>
        /// A question with no Parent is taken from the top-level list, otherwise from its parent's
        /// children. Either removal runs m_questions_CollectionChanged when that collection is
        /// being listened to.
        /// </summary>
        private void removeQuestion(EQuestion p_question)
        {
            if (p_question.Parent == null)
            {
                m_questions.Remove(p_question);
            }
            else
            {
                p_question.Parent.Childrens.Remove(p_question);
            }
        }

        /// <summary>
        /// Called after an object has left a collection. A question that is still in its Parent's
        /// children or in the top-level list has only moved, as when mapContentControlQuestion
        /// lifts a child out of m_questions, so only its ParentId is rewritten in the XML.
        /// Otherwise both map entries go before the control is deleted with its text kept, so the
        /// BeforeDelete event that follows finds nothing to remove.
        /// </summary>
        private void deleteObject(object p_item){
            bool childrenUpdated = false;
            if (p_item.GetType() == typeof(EQuestion))
            {
                EQuestion question = (EQuestion)p_item;
                if ((question.Parent != null && question.Parent.Childrens.Contains(question)) || m_questions.Contains(question))
                {
                    childrenUpdated = true;
                    updateObjectXml(question, "ParentId");
                }
            }
            if (!childrenUpdated && m_objectControlMap.ContainsKey(p_item))
            {
                ContentControl cc = m_objectControlMap[p_item];
                m_controlObjectMap.Remove(cc.ID);
                m_objectControlMap.Remove(p_item);
                cc.Delete(false);   
            }
        }

        /// <summary>
        /// The indexers throw when the ID or object is not mapped, so callers check ContainsKey
        /// first. The control can be null for a question mapped with none. From a document event
        /// Word is already deleting it, so the control is deleted here only when p_deletedFromGUI
        /// is true.
        /// </summary>
        private void deleteObject(string p_contentControlId, bool p_deletedFromGUI) {

            object o = m_controlObjectMap[p_contentControlId];
            ContentControl cc = m_objectControlMap[o];
            m_objectControlMap.Remove(o);
            m_controlObjectMap.Remove(p_contentControlId);
            if (cc != null )
            {
                if (p_deletedFromGUI)
                {
                    cc.Delete(false);
                }
            }
        }

        //p_createItemDelegate is a delegate that could be createLoopItem or createAnswer
        private void createItems(createItemsDelegate p_createItemDelegate, ItemType p_itemType){
            // The lock stays up while items are added, so pane selection changes do not move the
            // Word selection; it is lowered on both branches before anything is shown.
            m_lockSetSelectedQuestion = true;
            // The owner is the question selected in the pane; the paragraph argument plays no part
            // in that result.
            EQuestion questionOfItem = getPreviousQuestion(SyvonixAddIn.Context.Selection.Paragraphs.First);

            if (questionOfItem != null)
            {
                if (checkConsistentWithPreviousQuestion(questionOfItem, p_itemType))
                {
                    Range range = null;
                    // An empty captured selection falls back to its first paragraph.
                    if (string.IsNullOrEmpty(m_selectedRange.Text))
                    {
                        range = m_selectedRange.Paragraphs.First.Range;
                    }
                    else
                    {
                        range = m_selectedRange;
                    }
                    // Each piece is trimmed with cleanRange before the delegate turns it into an
                    // answer or item.
                    List<Range> ranges = splitRange(range);
                    foreach (Range r in ranges)
                    {
                        cleanRange(r);
                        p_createItemDelegate(r, questionOfItem, true);
                    }
                }
                m_lockSetSelectedQuestion = false;
                // Selected after the lock is lowered, so the document selection moves to the
                // question's control or bookmark.
                m_view.setSelectedQuestion(questionOfItem);
            }
            else {
                m_lockSetSelectedQuestion = false;
                showError(ConstantMessages.NOASSOCIATEDQUESTION);
            }


        }

        /// <summary>
        /// Each item kind needs a question kind: ITEM and LOOPANSWER need a loop question, ANSWER a
        /// closed one. Any other kind throws, and createItem's catch lowers the lock and shows the
        /// message. If the question does not match, the user is asked; on yes an ANSWER turns the
        /// question into SINGLE_QUESTION and an ITEM into LOOP_SINGLE_QUESTION, and on no the
        /// method returns false and nothing is added.
        /// </summary>
        private bool checkConsistentWithPreviousQuestion(EQuestion p_questionOfItem, ItemType p_itemType)
        {
            bool res = true;

            ItemType expectedQuestionType;
            switch (p_itemType)
            {
                case ItemType.ITEM:
                    expectedQuestionType = ItemType.LOOP;
                    break;
                case ItemType.ANSWER:
                    expectedQuestionType = ItemType.CLOSED;
                    break;
                case ItemType.LOOPANSWER:
                    expectedQuestionType = ItemType.LOOP;
                    break;
                default:
                    throw new  Exception();
            }

            // && binds tighter than ||, so this reads as (CLOSED and IsClosed) or (LOOP and
            // IsLoop).
            bool typeOk = expectedQuestionType == ItemType.CLOSED && p_questionOfItem.IsClosed || expectedQuestionType == ItemType.LOOP && p_questionOfItem.IsLoop;
            if (!typeOk) {
                switch (expectedQuestionType)
                {
                    case ItemType.CLOSED:
                        res = confirm(ConstantMessages.CHANGEQUESTIONTYPE);
                        break;
                    case ItemType.LOOP:
                        res = confirm(ConstantMessages.CHANGEQUESTIONTYPELOOP);
                        break;
                    default:
                        throw new Exception();
                }
            }

            if (res && !typeOk) {
                if (expectedQuestionType == ItemType.CLOSED) {
                    p_questionOfItem.Type = QuestionType.SINGLE_QUESTION;
                }
                if (expectedQuestionType == ItemType.LOOP)
                {
                    p_questionOfItem.Type = QuestionType.LOOP_SINGLE_QUESTION;
                }
            }

            return res;
        }

        /// <summary>
        /// Text that becomes empty after cleanText yields null and adds nothing. The removal
        /// handler is hooked only when the Items collection is created here.
        /// </summary>
        private EItem createLoopItem(Range p_range, EQuestion p_questionOfItem, bool p_createContentControl=true){
            if (p_range != null && !string.IsNullOrEmpty(p_range.Text))
            {
                string text = cleanText(p_range.Text);
                if (!string.IsNullOrEmpty(text))
                {
                    EItem item = new EItem(text, p_questionOfItem);
                    if (p_questionOfItem.Items == null)
                    {
                        p_questionOfItem.Items = new ObservableCollection<EItem>();
                        p_questionOfItem.Items.CollectionChanged += new NotifyCollectionChangedEventHandler(Items_CollectionChanged);
                    }
                    p_questionOfItem.Items.Add(item);
                    item.PropertyChanged += new PropertyChangedEventHandler(Object_PropertyChanged);
                    return item;
                }
            }
            return null;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged(sender, e);
        }

        /// <summary>
        /// Shared by answer and item collections. For answer collections the question's maximum
        /// response count is recomputed after each change.
        /// </summary>
        private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (object o in e.OldItems)
                {
                    deleteObject(o);
                }
            }
            if (sender.GetType() == typeof(ObservableCollection<EAnswer>))
            {
                ObservableCollection<EAnswer> answers = (ObservableCollection<EAnswer>)sender; 
                // Once the last answer is removed, the removed answer still names its question.
                if(answers.Count>0 || e.Action == NotifyCollectionChangedAction.Remove){
                // With answers left, the owner is read from the first of them; after the last one
                // is removed it comes from the removed answer.
                EQuestion question = (answers.Count>0 ? answers.First<EAnswer>() : (EAnswer)e.OldItems[0]).Question;
                if (question != null)
                {
                    updateMaxResponsesNumber(question);
                }
                }
            }
        }

        /// <summary>
        /// Applies only while the maximum was not set explicitly. It becomes the smaller of the
        /// answer count and the default: 3 answers with a default of 5 give 3, 7 answers give 5,
        /// and no Answers collection gives 0.
        /// </summary>
        private void updateMaxResponsesNumber(EQuestion p_question)
        {
            if (!p_question.MaxResponseNumberSetted)
            {
                p_question.MaxResponseNumber
                    = Math.Min((p_question.Answers != null ? p_question.Answers.Count : 0), m_settings.DefaultMaxResponseNumber);
                p_question.MaxResponseNumberSetted = false;
            }
        }

        /// <summary>
        /// A range of one paragraph or less takes its title from the whole first paragraph, a
        /// longer range from its own text. When p_createContentControl is false, no order, Id or
        /// bookmark is set and only the object, with its handler, is returned.
        /// </summary>
        private EQuestion createQuestion(QuestionType p_questionType, string p_shortcut, Range p_questionRange, bool p_createContentControl=true, bool p_cleanRange=true){
            
            //Text cleaning
            if(p_cleanRange)
                cleanRange(p_questionRange);
            string title;
            if ((p_questionRange.Paragraphs.Count <= 1))
            {
                title = cleanText(p_questionRange.Paragraphs.First.Range.Text);
            }
            else{
                title = cleanText(p_questionRange.Text);
            }
            string shortcut = cleanText(p_shortcut);
            // A shortcut longer than the title is cut back to the title.
            if (title != null && shortcut != null && title.Length < shortcut.Length) {
                shortcut = title;
            }
            EQuestion question = new EQuestion(title, shortcut, shortcut, null, p_questionType, null, m_settings.DefaultAllowDontKnow);

            if (p_createContentControl)
            {


                ObservableCollection<EQuestion> insertList ;
                // A question replacing one removed in isCreationConfirmed takes that question's
                // order, and the pending value is cleared.
                if (m_previousOrder != -1)
                {
                    question.Order = m_previousOrder;
                    m_previousOrder = -1;
                    m_questions.Add(question);
                }
                else if (m_view.AddToEnd || m_view.SelectedQuestion==null)
                {
                    question.Order = m_maxOrder + 1;
                    m_maxOrder++;
                    m_questions.Add(question);
                }
                else
                {
                    // Inserting after a selected question with Order 4 among siblings ordered 3,
                    // 4, 5, 6 shifts 5 and 6 to 6 and 7, and the new question takes 5 in the
                    // selected question's own list.
                    insertList = getInsertList(m_view.SelectedQuestion);
                    question.Order = m_view.SelectedQuestion.Order + 1;
                    updateQuestionOrders(m_view.SelectedQuestion.Order, insertList);
                    question.Parent = m_view.SelectedQuestion.Parent;
                    insertList.Add(question);
                    m_maxOrder++;
                }
                


                // A selection inside one paragraph is widened to the whole paragraph before the
                // bookmark is set.
                if (p_questionRange.Paragraphs.Count<=1)
                {
                    p_questionRange = p_questionRange.Paragraphs.First.Range;
                }
                question.Id = (m_nextQuestionId++).ToString();

                // Only a bookmark marks the question for now; saveQuestion turns it into a content
                // control.
                SyvonixAddIn.Context.ActiveDocument.Bookmarks.Add("bookmark" + question.Id, p_questionRange);
                m_view.setSelectedQuestion(question);

            }
            // The handler is attached last, so the Order and Id assignments above cause no XML
            // write-back.
            question.PropertyChanged += new PropertyChangedEventHandler(Object_PropertyChanged);

            return question;
        }

        /// <summary>
        /// Returns the list of the selected question's siblings, so an inserted question stays at
        /// the same level.
        /// </summary>
        private ObservableCollection<EQuestion> getInsertList(EQuestion p_selectedQuestion)
        {
            if (p_selectedQuestion.Parent != null)
            {
                return p_selectedQuestion.Parent.Childrens;
            }
            return m_questions; 
        }

        /// <summary>
        /// Returns 0 for an empty list.
        /// </summary>
        private int getMaxOrder(ObservableCollection<EQuestion> p_sourceList)
        {
            if (p_sourceList.Count > 0)
            {
                return p_sourceList.Max(quest => quest.Order);
            }
            return 0;
        }

        /// <summary>
        /// Only orders strictly greater than p_startIndex move up by one; the question at
        /// p_startIndex keeps its order.
        /// </summary>
        private void updateQuestionOrders(int p_startIndex, ObservableCollection<EQuestion> p_sourceList)
        {
            foreach (EQuestion question in p_sourceList)
            {
                if (question.Order > p_startIndex)
                {
                    question.Order += 1;
                }
            }

        }

        private string cleanText(string p_text)
        {
            // Trim runs before the replacements, so whitespace uncovered by removing a BEL
            // character remains: "Yes \x07" gives "Yes ". Carriage returns are removed, vertical
            // tabs become newlines, and null is returned unchanged.
            return p_text != null ? p_text.Trim().Replace("\x07", "").Replace("\r", "").Replace("\x0b", "\n") : p_text;
        }

        /// <summary>
        /// The object must be mapped, or the indexer throws. The text is written only when it
        /// differs from the current text.
        /// </summary>
        private void updateContentControlText(object p_item, string p_newText)
        {
            ContentControl cc = m_objectControlMap[p_item];
            if (!cc.Range.Text.Equals(p_newText))
            {
                cc.Range.Text = p_newText;
            }
        }

        private void listenChildrensEvent(EQuestion p_Question)
        {
            if (p_Question.Childrens != null)
            {
                // Child collections share the top-level removal handler, so removing a child
                // deletes its control or rewrites its ParentId. Only a Childrens collection that
                // exists at this point gets the handler.
                p_Question.Childrens.CollectionChanged += new NotifyCollectionChangedEventHandler(m_questions_CollectionChanged);
            }
        }

        /// <summary>
        /// The property is read by reflection and only its own element in the stored part is
        /// rewritten, found by the path //TypeName/PropertyName. Booleans are lower-cased, so True
        /// is stored as "true". A null value or an unmapped object changes nothing.
        /// </summary>
        private void updateObjectXml(object sender, string p_propertyName)
        {
            if (sender != null)
            {
                object propertyValue = sender.GetType().GetProperty(p_propertyName).GetValue(sender, null);
                if (propertyValue != null && m_objectControlMap.ContainsKey(sender))
                {
                    ContentControl cc = m_objectControlMap[sender];
                    Microsoft.Office.Core.CustomXMLPart l_xmlPart = Globals.Factory.GetVstoObject(SyvonixAddIn.Context.ActiveDocument).CustomXMLParts.SelectByID(cc.Tag);
                    XDocument xmlDoc = XDocument.Parse(XmlEntitiesGenerator.generateObjectXML(sender));
                    Microsoft.Office.Core.CustomXMLNode l_xmlNode = l_xmlPart.SelectSingleNode("//" + sender.GetType().Name + "/" + p_propertyName);
                    if (propertyValue != null)
                    {
                        if (propertyValue.GetType() == typeof(bool))
                        {
                            l_xmlNode.Text = propertyValue.ToString().ToLower();
                        }
                        else
                        {
                            l_xmlNode.Text = propertyValue.ToString();
                        }
                    }
                    else
                    {
                        l_xmlNode.Text = string.Empty;
                    }
                }
            }
        }


        /// <summary>
        /// Works like createLoopItem, but errors are shown here and null is returned instead of
        /// throwing to the caller.
        /// </summary>
        private EAnswer createAnswer(Range p_range, EQuestion p_question, bool p_createContentControl = true)
        {
            try
            {
                if (p_range != null && p_range.Text != null)
                {
                    string text = cleanText(p_range.Text);
                    if (!string.IsNullOrEmpty(text))
                    {
                        EAnswer answer = new EAnswer(text, p_question);
                        if (p_question.Answers == null)
                        {
                            p_question.Answers = new ObservableCollection<EAnswer>();
                            p_question.Answers.CollectionChanged += new NotifyCollectionChangedEventHandler(Answers_CollectionChanged);
                        }

                        p_question.Answers.Add(answer);
                        answer.PropertyChanged += new PropertyChangedEventHandler(Object_PropertyChanged);
                        return answer;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                showError(e.Message);
                return null;
            }
        }


        private void Answers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged(sender, e);
        }



        /// <summary>
        /// The object's Id is set to the new control's ID before it is serialized, so the stored
        /// XML carries the same key used in m_controlObjectMap. Word raises ContentControlAfterAdd
        /// for this control with InUndoRedo false, and that handler ignores it.
        /// </summary>
        private void createContentControl(WdContentControlType p_wdContentControlType, string p_title, AUniqueIdEntity p_mappedObject, Range p_range)
        {
            ContentControl l_contentControl = Globals.Factory.GetVstoObject(SyvonixAddIn.Context.ActiveDocument).ContentControls.Add(p_wdContentControlType, p_range);
            p_mappedObject.Id = l_contentControl.ID;
            Microsoft.Office.Core.CustomXMLPart l_xmlPart = Globals.Factory.GetVstoObject(SyvonixAddIn.Context.ActiveDocument).CustomXMLParts.Add(XmlEntitiesGenerator.generateObjectXML(p_mappedObject));
            l_contentControl.Tag = l_xmlPart.Id;
            
            if(p_mappedObject!=null){
                mapObjectContentControl(p_mappedObject, l_contentControl);
            }
        }

        /// <summary>
        /// Both dictionaries are filled together. An ID or object already present makes Add throw
        /// ArgumentException.
        /// </summary>
        private void mapObjectContentControl(object p_mappedObject, ContentControl p_contentControl)
        {
            m_controlObjectMap.Add(p_contentControl.ID, p_mappedObject);
            m_objectControlMap.Add(p_mappedObject, p_contentControl);
        }

        public void showSyvonixTaskPane(){
            m_syvonixAddInPane.Visible = true;
        }
        

        /// <summary>
        /// Any error is shown to the user and then thrown again to the caller.
        /// </summary>
        private EQuestion getPreviousQuestion(Paragraph p_answerParagraph)
        {
            try
            {
                return m_view.SelectedQuestion;
            }
            catch (Exception e)
            {
                showError(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Returns the first control from getRangeContentControls, which lists the control around
        /// the range first; returns null when there is none.
        /// </summary>
        private ContentControl getRangeContentControl(Range p_range)
        {

            List<ContentControl> l_contentControls = getRangeContentControls(p_range);
            if (l_contentControls.Count > 0)
            {
                return l_contentControls.First<ContentControl>();
            }
            
            return null;
   
        }


        /// <summary>
        /// The control that encloses the range comes first, followed by every control inside it, so
        /// the list is empty only when the range touches no control.
        /// </summary>
        private List<ContentControl> getRangeContentControls(Range p_range)
        {
            List<ContentControl> l_contentControls = new List<ContentControl>();
            if (p_range.ParentContentControl != null)
            {
                l_contentControls.Add(p_range.ParentContentControl);
            }
            if (p_range.ContentControls != null)
            {
                foreach (ContentControl cc in p_range.ContentControls)
                {
                    l_contentControls.Add(cc);
                }
            }

            return l_contentControls;
        }

        private bool isPartOfRangeInOther(Range p_range, Range p_otherRange)
        {
            // True when either range lies inside the other.
            return p_range.InRange(p_otherRange) || p_otherRange.InRange(p_range);
        }


        #region CleanRange

        /// <summary>
        /// Moves Start forward and End back past empty, whitespace-only or Wingdings characters,
        /// stopping at a visible character or at the range edge; "  Yes " becomes "Yes". Errors are
        /// shown, and Start may already have moved when the second loop fails.
        /// </summary>
        private void cleanRange(Range p_range)
        {
            try
            {
                int newStart = p_range.Start;
                int newEnd = p_range.End;
                Range l_range = p_range.Characters.First;
                while(l_range!=null && (string.IsNullOrEmpty(l_range.Text) || string.IsNullOrEmpty(l_range.Text.Trim()) || l_range.Font.Name=="Wingdings") && l_range.InRange(p_range)){
                    newStart++;
                    l_range = l_range.Next(Unit: Microsoft.Office.Interop.Word.WdUnits.wdCharacter, Count: 1);
                }
                p_range.Start = newStart;
                l_range = p_range.Characters.Last;
                while (l_range != null && (string.IsNullOrEmpty(l_range.Text) || string.IsNullOrEmpty(l_range.Text.Trim()) || l_range.Font.Name == "Wingdings") && l_range.InRange(p_range))
                {
                    newEnd--;
                    l_range = l_range.Previous(Unit:Microsoft.Office.Interop.Word.WdUnits.wdCharacter, Count:1);
                }
                p_range.End = newEnd;
            }
            catch (Exception e)
            {
                showError(e.Message);
            }
        }

        #endregion

        public void generateXML(string p_xmlFilePath)
        {
            try{
                XMLGeneration gen = new XMLGeneration();
                // Only the top-level list is passed; errors are shown, not thrown.
                gen.generateSurvey(m_questions, p_xmlFilePath);
            }
            catch (Exception e)
            {
                showError(e.Message);
            }
        }



        #region SplitRange


        /// <summary>
        /// Walks the range word by word. A piece starts at the first word that is not a separator
        /// and grows until the next character is one. If the comma-separated separator list held
        /// ";", the text "Red;Blue" would give the pieces "Red" and "Blue". A piece still open at
        /// the end of the range is added as well.
        /// </summary>
        List<Range> splitRange(Range p_range)
        {
            List<Range> l_ranges = new List<Range>();
            Range l_range = null;
            foreach (Range l_mot in p_range.Words)
            {
                if (l_range == null)
                {
                    if (!isCharSplitting(l_mot.Text))
                    {
                        l_range = l_mot;
                    }
                }
                else
                {
                    l_range.End = l_mot.End;
                }
                Range l_next = l_mot.Next(Unit: Microsoft.Office.Interop.Word.WdUnits.wdCharacter, Count: 1);

                if (l_range != null && l_next!=null && l_next.Text != null && isCharSplitting(l_next.Text))
                {
                    if (!isNumeric(l_range.Text.Trim()))
                    {
                        l_ranges.Add(l_range);
                    }
                    l_range = null;
                }
            }
            if (l_range != null && !isNumeric(l_range.Text))
            {
                l_ranges.Add(l_range);
            }
            return l_ranges;
        }

        bool isNumeric(string p_string) {
            return false;

        }

        /// <summary>
        /// The whole text must equal one entry of the comma-separated list exactly, in ordinal and
        /// case-sensitive comparison; a substring match is not enough. Null returns false.
        /// </summary>
        bool isCharSplitting(string p_text)
        {
            if (p_text != null)
            {
                string[] separators = ConstantStrings.SPLITTINGSTRINGS.Split(",".ToCharArray());
                foreach (string car in separators)
                {
                    if (p_text.Equals(car))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion


        public void showSettings()
        {
            m_settingsView = new Window_Settings(m_settings);
            m_settingsView.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            // The window edits the Temp values. OK commits them, Cancel resets them to the
            // committed ones, and a null result changes nothing.
            bool? dialog = m_settingsView.ShowDialog();
            if(dialog.HasValue){
                if((bool)dialog){
                    saveSettings();
                }
                else
                {
                    cancelSettings();
                }
            }
        }

        private void cancelSettings()
        {
            m_settings.TempDefaultAddToEnd = m_settings.DefaultAddToEnd;
            m_settings.TempDefaultMaxResponseNumber = m_settings.DefaultMaxResponseNumber;
            m_settings.TempDefaultAllowDontKnow = m_settings.DefaultAllowDontKnow;
        }

        /// <summary>
        /// The values are committed before being written to the settings file. The view is updated,
        /// and every question tree recomputes its maximum responses from the new default.
        /// </summary>
        private void saveSettings()
        {
            m_settings.DefaultAddToEnd = m_settings.TempDefaultAddToEnd;
            m_settings.DefaultMaxResponseNumber = m_settings.TempDefaultMaxResponseNumber;
            m_settings.DefaultAllowDontKnow = m_settings.TempDefaultAllowDontKnow;
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + ConstantStrings.SETTINGSFILENAME, XmlEntitiesGenerator.generateObjectXML(m_settings));
            m_view.AddToEnd = m_settings.DefaultAddToEnd;
            foreach (EQuestion question in m_questions)
            {
                updateQuestionsMaxResponses(question);
            }

        }

        /// <summary>
        /// Recurses through every child, so nested questions also pick up the new default.
        /// </summary>
        private void updateQuestionsMaxResponses(EQuestion p_question)
        {
            updateMaxResponsesNumber(p_question);
            if(p_question.Childrens!=null && p_question.Childrens.Count>0){
                foreach (EQuestion children in p_question.Childrens)
                {
                    updateQuestionsMaxResponses(children);
                }
            }
        }

        public void expandCaption()
        {
            
            if (SyvonixAddIn.Context.Selection.Range != null)
            {
                List<ContentControl> rangeContentControls = getRangeContentControls(SyvonixAddIn.Context.Selection.Range);
                // Exactly one control, and one the add-in made, must be inside or around the
                // selection, otherwise nothing changes and an error is shown.
                if (rangeContentControls.Count == 1 && m_controlObjectMap.ContainsKey(rangeContentControls[0].ID))
                {
                    Range l_range = SyvonixAddIn.Context.Selection.Range;

                    ContentControl l_currentContentControl = rangeContentControls[0];
                    string l_currentCCId = l_currentContentControl.ID;
                    object l_object = m_controlObjectMap[l_currentCCId];
                    string l_currentCCTag = l_currentContentControl.Tag;
                    // The ID entry is removed before Delete, so the BeforeDelete handler finds
                    // nothing and does not drop the object. Delete(false) keeps the text in the
                    // document.
                    m_controlObjectMap.Remove(l_currentCCId);
                    l_currentContentControl.Delete(false);
                    ContentControl l_contentControl = SyvonixAddIn.Context.ActiveDocument.ContentControls.Add(WdContentControlType.wdContentControlRichText, l_range);
                    // Reusing the old Tag keeps the same XML part, so the stored data survives the
                    // move to the new range.
                    l_contentControl.Tag = l_currentCCTag;

                    m_controlObjectMap.Add(l_contentControl.ID, l_object);
                    // The indexer overwrites the object's entry with the new control.
                    m_objectControlMap[l_object] = l_contentControl;
                }
                else
                {
                    showError(ConstantMessages.INCORRECTSELECTION);
                }
            }
        }

        /// <summary>
        /// Returns object so that methods returning EAnswer or EItem both fit it.
        /// </summary>
        private delegate object createItemsDelegate(Range p_range, EQuestion p_question, bool p_createContentControl = true);

    }
}
