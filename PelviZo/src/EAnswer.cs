/*
 * Holds one answer's text and links it to its question. Because Question is marked XmlIgnore, the
 * link is also kept as a QuestionId string that XML serialization can write. Setting Question
 * copies the question's Id into that string, or null when cleared, and raises a change
 * notification. While Question is set, QuestionId reads the question's current Id. Otherwise it
 * returns the stored string.
 */
using System;
using System.Xml.Serialization;

namespace PelviZo
{
    /// <summary>
    /// Entité définissant une réponse d'une question ouverte/fermée
    /// </summary>
    public class EAnswer : AObservableEntity
    {
        private String m_answerText;
        private EQuestion m_question;
        private String m_questionId;

        public String QuestionId
        {
            // After deserialization Question is still null, so this returns the deserialized id
            // until a Question object is assigned.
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

        public String AnswerText
        {
            get { return m_answerText; }
            set 
            { 
                m_answerText = value;
                NotifyPropertyChanged("AnswerText");
            }
        }

        public EAnswer(String p_answerText, EQuestion p_question)
        {
            AnswerText = p_answerText;
            // If p_question is null, the Question setter leaves QuestionId null.
            Question = p_question;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It leaves every field null.
        /// </summary>
        public EAnswer()
        {
        }

        public override string ToString()
        {
            return AnswerText;
        }
    }
}
