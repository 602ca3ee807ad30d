/*
 * Holds the text of one row item for table questions and links it to its question. Because
 * Question is marked XmlIgnore, the link is also kept as a QuestionId string for XML
 * serialization. Setting Question copies its Id into that string, or null when cleared. While
 * Question is set, QuestionId reads the question's current Id. Otherwise it returns the stored
 * string.
 */
using System;
using System.Xml.Serialization;

namespace PelviZo
{
    /// <summary>
    /// Entité définissant un item des questions tableaux
    /// </summary>
    public class EItem : AObservableEntity
    {
        private String m_itemText;
        private EQuestion m_question;
        private String m_questionId;

        public String QuestionId
        {
            get { return Question == null ? m_questionId : Question.Id; }
            set { m_questionId = value; }
        }

        [XmlIgnore]
        public EQuestion Question
        {
            get { return m_question; }
            set 
            { 
                m_question = value;
                if (Question != null)
                {
                    QuestionId = Question.Id;
                }
                else
                {
                    QuestionId = null;
                }
                NotifyPropertyChanged("Question");
            }
        }

        public String ItemText
        {
            get { return m_itemText; }
            set 
            { 
                m_itemText = value;
                NotifyPropertyChanged("ItemText");
            }
        }

        public EItem(String p_itemText, EQuestion p_question)
        {
            ItemText = p_itemText;
            // If p_question is null, the Question setter leaves QuestionId null.
            Question = p_question;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It leaves every field null.
        /// </summary>
        public EItem()
        {
        }

        public override string ToString()
        {
            return ItemText;
        }
    }
}
