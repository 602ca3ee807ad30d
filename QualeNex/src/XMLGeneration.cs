using PelviZo;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace QualeNex
{
/// <summary>
/// Classe responsable de la génération des fichiers XML et de l'appel de l'exécutable de création des sondages Syvonix Design
/// </summary>
public class XMLGeneration
{
    //Variable de parcours des questions permettant de générer l'identifiant de la question dans le XML
    private int questionCounter = 1;

    //Variable de parcours des answers permettant de générer l'identifiant de l'answer dans le XML
    private int modalityCounter = 1;

    /// <summary>
    /// Méthode permettant de générer tous les fichiers nécessaires au lancement d'Syvonix Design et d'appeler le programme afin de le lancer
    /// </summary>
    /// <param name="p_questions">ObservableCollection - Liste des questions issues du word</param>
    public void generateSurvey(ObservableCollection<EQuestion> p_questions, String p_xmlFilePath)
    {
        // The file is checked but only its folder is created; an existing file is overwritten
        // later by the writer, so nothing here deletes it.
        FileInfo l_fi = new FileInfo(ConstantXML.XMLTEMPPATH);
        if (!l_fi.Exists)
        {
            // Without the folder the XmlTextWriter below would throw because it cannot create the
            // file.
            Directory.CreateDirectory(l_fi.DirectoryName);
        }
        // A null or empty list produces no file and does not launch the design tool; the user only
        // sees the error message.
        if (p_questions != null && p_questions.Count > 0)
        {
            XDocument l_doc = new XDocument();
            XElement l_survey = new XElement(ConstantXML.SURVEY);
            l_doc.Add(l_survey);
            // The version attribute is always 1 and does not depend on the questions.
            l_survey.Add(new XAttribute(ConstantXML.VERSION, 1));
            // Top-level questions are sorted by Order before numbering, so ids follow Order rather
            // than the order of the collection.
            l_survey.Add(createQuestions(orderQuestions(p_questions)));

            // The writer emits UTF-16 and a declaration naming "utf-16"; the using block closes
            // the file before it is read back below.
            using (XmlTextWriter writer = new XmlTextWriter(ConstantXML.XMLTEMPPATH, Encoding.Unicode))
            {
                l_doc.Save(writer);
            }

            // The file must be read with the same encoding it was written in, or the declaration
            // line would not match the text replaced next.
            String[] l_lines = File.ReadAllLines(ConstantXML.XMLTEMPPATH, Encoding.Unicode);
            // Only the first line is changed, which holds the XML declaration; the encoding name
            // there becomes "UNICODE" while the bytes stay UTF-16. If the writer ever placed the
            // root element on that same line, the replace would still touch only the encoding
            // name.
            l_lines[0] = l_lines[0].Replace("utf-16", "UNICODE");
            // WriteAllLines adds a line break after the last line, so the rewritten file can end
            // with one more newline than the saved one.
            File.WriteAllLines(ConstantXML.XMLTEMPPATH, l_lines, Encoding.Unicode);

            //Ouverture en thread du programme SyvonixDesign en lui passant en parametre le chemin du fichier généré
            executeCommandASync("\"" + ConstantXML.XMLTEMPPATH + "\"");
        }
        else
        {
            // This branch writes nothing, so any file from an earlier run stays at the temporary
            // path.
            CDisplay.Instance.showError(ConstantMessages.EMPTYSURVEY);
        }
    }

    /// <summary>
    /// OrderBy is stable, so questions sharing the same Order keep their collection order.
    /// </summary>
    private List<EQuestion> orderQuestions(ObservableCollection<EQuestion> p_questions)
    {
        return p_questions.OrderBy(l_question => l_question.Order).ToList();
    }

    /// <summary>
    /// Méthode permettant la création des balises XML du tag questions - Appelle la méthode createQuestion
    /// </summary>
    /// <param name="p_questions">List - Liste des questions issues du Word dans l'ordre des questions</param>
    /// <returns>XElement - Balise XML questions</returns>
    private XElement createQuestions(List<EQuestion> p_questions)
    {
        // Each call opens its own questions element, so children nest under their parent question.
        XElement l_xQuestions = new XElement(ConstantXML.QUESTIONS);
        foreach (EQuestion l_question in p_questions)
        {
            // questionCounter is a field and is never reset, so ids keep growing across calls on
            // the same instance: a second generateSurvey continues from where the first one
            // stopped.
            l_xQuestions.Add(createQuestion(l_question, questionCounter++));
        }
        return l_xQuestions;
    }

    /// <summary> 
    /// Méthode permettant de créer l'appel du programme d'Syvonix Design pour générer le questionnaire et de ne pas bloquer l'application Word
    /// </summary>
    /// <param name="p_command">string - Chemin du fichier XML à lancer dans Syvonix Design</param>
    public void executeCommandASync(object p_command)
    {
        //On lance l'appel de l'exécutable en passant en paramètre le chemin du fichier XML généré
        var l_commandExecutor = new CommandExecutor(p_command.ToString());
        // The tool runs on a separate thread so Word is not blocked while the external program
        // starts; nothing waits for it or reads its result.
        var l_thread = new Thread(l_commandExecutor.execute);
        // The thread is a foreground thread, so it can keep the process alive until execute
        // returns.
        l_thread.Start();
    }

    /// <summary>
    /// Méthode permettant de créer les balises XML du tag question
    /// </summary>
    /// <param name="p_questionOrder">int - Ordre de la question actuellement généré</param>
    /// <param name="p_question">EQuestion - Question à ajouter en XML</param>
    /// <returns>XElement - Balise correspondant à une question</returns>
    public XElement createQuestion(EQuestion p_question, int p_questionOrder)
    {
        // Attribute order here is the order written to the file.
        XElement l_xQuestion = new XElement(ConstantXML.QUESTION);
        l_xQuestion.Add(new XAttribute(ConstantXML.ID, p_questionOrder));
        // A type missing from stringQuestionType gives null; an XAttribute cannot take a null
        // value and would throw.
        l_xQuestion.Add(new XAttribute(ConstantXML.QUESTIONTYPE, stringQuestionType(p_question.Type)));
        l_xQuestion.Add(new XAttribute(ConstantXML.ORDER, p_question.Order));
        l_xQuestion.Add(new XAttribute(ConstantXML.ELEMENTTYPE, getElementType(p_question.Type)));
        // Only multiple-choice questions get a maximum response count.
        if (p_question.Type == QuestionType.MULTIPLE_QUESTION)
        {
            l_xQuestion.Add(new XAttribute(ConstantXML.MAXRESPONSE, p_question.MaxResponseNumber));
        }
        // Loops skip the caption and options below: createTableQuestion writes their shortcut and
        // caption, and an inner question holds the real text.
        if (p_question.Type == QuestionType.LOOP_SINGLE_QUESTION || p_question.Type == QuestionType.LOOP_MULTIPLE_QUESTION)
        {
            createTableQuestion(l_xQuestion, p_question);
        }
        else
        {
            // TRANSLATED is always written as 0.
            l_xQuestion.Add(new XAttribute(ConstantXML.TRANSLATED, 0));
            l_xQuestion.Add(new XAttribute(ConstantXML.ALLOWDK, p_question.IsAllowDontKnow ? 1 : 0));
            l_xQuestion.Add(new XAttribute(ConstantXML.SHORTCUT, p_question.Shortcut));
            // A null caption makes this element throw when its Value is set.
            addLongCaption(p_question.LongCaption, l_xQuestion);
            if (p_question.Type == QuestionType.DATE_QUESTION)
            {
                addDateAttributes(l_xQuestion, p_question);
            }
            else if (p_question.Type == QuestionType.NUMERIC_QUESTION)
            {
                addNumericAttributes(l_xQuestion, p_question);
            }
            else if (p_question.Type == QuestionType.MULTIPLE_QUESTION || p_question.Type == QuestionType.SINGLE_QUESTION)
            {
                l_xQuestion.Add(createModalities(p_question));
            }
        }
        // Children are ordered and numbered like top-level questions and share the same id
        // counter.
        if (p_question.Childrens != null)
        {
            l_xQuestion.Add(createQuestions(orderQuestions(p_question.Childrens)));
        }
        return l_xQuestion;
    }

    /// <summary>
    /// Both loop kinds are written as a loop element; every other type is written as a plain
    /// question.
    /// </summary>
    private String getElementType(QuestionType p_questiontype)
    {
        switch (p_questiontype)
        {
            case QuestionType.LOOP_SINGLE_QUESTION: case QuestionType.LOOP_MULTIPLE_QUESTION:
                return ConstantXML.LOOP;
            default:
                return ConstantXML.QUESTIONTYPEVALUE;
        }
    }

    /// <summary>
    /// Méthode permettant d'ajouter le long libellé dans le tag question avec une question en paramètre
    /// </summary>
    /// <param name="p_longCaption">string - Texte contenu dans le long libellé de la question</param>
    /// <param name="p_xQuestion">XElement - Balise XML question</param>
    private void addLongCaption(String p_longCaption, XElement p_xQuestion)
    {
        XElement l_xLongCaption = new XElement(ConstantXML.LONGCAPTION);
        // Setting Value escapes XML special characters such as & and <.
        l_xLongCaption.Value = p_longCaption;
        p_xQuestion.Add(l_xLongCaption);
    }

    private void createTableQuestion(XElement p_xQuestion, EQuestion p_question)
    {
        // A single loop holds a single-choice inner question and a multiple loop a multiple-choice
        // one.
        QuestionType l_childType = QuestionType.SINGLE_QUESTION;
        if (p_question.Type == QuestionType.LOOP_MULTIPLE_QUESTION)
            l_childType = QuestionType.MULTIPLE_QUESTION;
        // Example: ITEMS + "Q1" gives "ITEMSQ1"; the result is cut to at most 49 characters.
        String l_shortcut = ConstantXML.ITEMS + p_question.Shortcut;
        p_xQuestion.Add(new XAttribute(ConstantXML.SHORTCUT, l_shortcut.Substring(0, Math.Min(49, l_shortcut.Length))));
        addLongCaption(ConstantXML.LOOPPHRASES, p_xQuestion);
        // For a loop the options written here are its items, not its answers.
        XElement l_xModalities = createModalities(p_question);
        p_xQuestion.Add(l_xModalities);
        XElement l_xQuestions = new XElement(ConstantXML.QUESTIONS);
        // The inner question copies the loop's text, answers and shortcut under the choice type,
        // so its answers are written as options. It passes no children, and its Order is the
        // EQuestion constructor's default.
        EQuestion l_newQuestion = new EQuestion(p_question.LongCaption, p_question.ShortCaption, p_question.Shortcut, p_question.Answers, l_childType, p_question.Items, p_question.IsAllowDontKnow, p_question.MaxResponseNumber);
        // The inner question takes the next id, right after the loop's own id.
        l_xQuestions.Add(createQuestion(l_newQuestion, questionCounter++));
        p_xQuestion.Add(l_xQuestions);
    }

    /// <summary>
    /// Méthode permettant d'ajouter les balises XML du tag modalities
    /// </summary>
    /// <param name="p_question">Question entity</param>
    /// <returns>XElement - Balise XML modalities</returns>
    public XElement createModalities(EQuestion p_question)
    {
        // modalityCounter is shared by every question, so option ids run across the whole file and
        // are never reset: with two questions of three answers each, ids run 1-3 and 4-6.
        XElement l_xModalities = new XElement(ConstantXML.MODALITIES);
        // Date, numeric, open and chapter questions get an empty options element.
        if (p_question.Type == QuestionType.MULTIPLE_QUESTION || p_question.Type == QuestionType.SINGLE_QUESTION)
        {
            if (p_question.Answers != null)
            {
                foreach (EAnswer l_answer in p_question.Answers)
                {
                    l_xModalities.Add(createModality(modalityCounter, l_answer));
                    modalityCounter++;
                }
            }
        }
        else if (p_question.Type == QuestionType.LOOP_SINGLE_QUESTION || p_question.Type == QuestionType.LOOP_MULTIPLE_QUESTION)
        {
            if (p_question.Items != null)
            {
                foreach (EItem l_item in p_question.Items)
                {
                    createModality(l_xModalities, modalityCounter, l_item);
                    modalityCounter++;
                }
            }
        }

        return l_xModalities;
    }

    /// <summary>
    /// Méthode permettant d'ajouter les balises XML du tag modality
    /// </summary>
    /// <param name="p_answerId">int - Identifiant de la modalité</param>
    /// <param name="p_answer">EAnswer - Instance de la classe Answer</param>
    /// <returns>XElement - Balise XML modality</returns>
    public XElement createModality(int p_answerId, EAnswer p_answer)
    {
        XElement l_xModality = new XElement(ConstantXML.MODALITY);
        l_xModality.Add(new XAttribute(ConstantXML.ID, p_answerId));
        XElement l_xShortCaption = new XElement(ConstantXML.SHORTCAPTION);
        // A null AnswerText makes this assignment throw.
        l_xShortCaption.Value = p_answer.AnswerText;
        l_xModality.Add(l_xShortCaption);
        return l_xModality;
    }

    /// <summary>
    /// Méthode permettant d'ajouter les balises XML du tag modality - Cas d'une modalité d'un élément d'une question de type tableau
    /// </summary>
    /// <param name="p_xModalities">XElement - Elément parent des modalités</param>
    /// <param name="p_itemId">int - Identifiant de la modalité</param>
    /// <param name="p_item">EItem - une modalité d'un question de tableau</param>
    private void createModality(XElement p_xModalities, int p_itemId, EItem p_item)
    {
        XElement l_xModality = new XElement(ConstantXML.MODALITY);
        l_xModality.Add(new XAttribute(ConstantXML.ID, p_itemId));
        XElement l_xShortCaption = new XElement(ConstantXML.SHORTCAPTION);
        l_xShortCaption.Value = p_item.ItemText;
        l_xModality.Add(l_xShortCaption);
        p_xModalities.Add(l_xModality);
    }

    /// <summary>
    /// Méthode permettant d'ajouter les paramètres de la question numérique dans le fichier XML
    /// </summary>
    /// <param name="p_questionElement">XElement - Element XML de la question</param>
    /// <param name="p_question">EQuestion - Question numérique de laquelle il faut récupérer les valeurs</param>
    private void addNumericAttributes(XElement p_questionElement, EQuestion p_question)
    {
        // Numeric questions always allow 0 decimals.
        p_questionElement.Add(new XAttribute(ConstantXML.DECIMALS, 0));
        // Bounds are written only when set, so an unset minimum or maximum is absent rather than
        // 0.
        if (p_question.MaximumValueSetted)
        {
            p_questionElement.Add(new XAttribute(ConstantXML.MAX, p_question.MaximumValue));
        }
        if (p_question.MinimumValueSetted)
        {
            p_questionElement.Add(new XAttribute(ConstantXML.MIN, p_question.MinimumValue));
        }
    }

    /// <summary>
    /// Méthode permettant d'ajouter les paramètres de la question de date dans le fichier XML
    /// </summary>
    /// <param name="p_questionElement">XElement - Element XML de la question</param>
    /// <param name="p_question">EQuestion - Question de date de laquelle il faut récupérer les valeurs</param>
    private void addDateAttributes(XElement p_questionElement, EQuestion p_question)
    {
        p_questionElement.Add(new XAttribute(ConstantXML.DATETYPE, getDateType(p_question.DateType)));
    }

    /// <summary>
    /// Méthode permettant de récupérer le type de la date
    /// </summary>
    /// <param name="p_dateType">DateType enum - Type de la date (jour, mois, année)</param>
    /// <returns>int - Valeur caractérisant le type de la date</returns>
    private int getDateType(DateType p_dateType)
    {
        // Unknown date types fall back to 0, the same value as DATE_ONLY.
        switch (p_dateType)
        {
            case DateType.DATE_ONLY:
                return 0;
            case DateType.TIME_ONLY:
                return 1;
            case DateType.DATETIME:
                return 2;
            default:
                return 0;
        }
    }

    private String stringQuestionType(QuestionType p_questionType)
    {
        switch (p_questionType)
        {
            case QuestionType.SINGLE_QUESTION: case QuestionType.MULTIPLE_QUESTION:
                return ConstantXML.CLOSEDQUESTIONVALUE;
            case QuestionType.DATE_QUESTION:
                return ConstantXML.DATEQUESTIONVALUE;
            case QuestionType.NUMERIC_QUESTION:
                return ConstantXML.NUMERICQUESTIONVALUE;
            case QuestionType.OPEN_QUESTION:
                return ConstantXML.OPENQUESTIONVALUE;
            case QuestionType.LOOP_SINGLE_QUESTION: case QuestionType.LOOP_MULTIPLE_QUESTION:
                return ConstantXML.LOOPQUESTIONVALUE;
            case QuestionType.CHAPTER_QUESTION:
                return ConstantXML.CHAPTERQUESTIONVALUE;
            default:
                // A null result makes the XAttribute in createQuestion throw.
                return null;
        }
    }
}
}
