// Stand-in for the survey design program that QualeNex launches: it reads the survey file it is
// given and prints the file's path and its number of questions on standard error. Not the design
// program: it shows and edits nothing.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SyvonixDesign
{
    public static class Program
    {
        public static int Main(string[] p_arguments)
        {
            string l_path = Path.GetFullPath(p_arguments[0]);
            XElement l_survey = XElement.Parse(File.ReadAllText(l_path));
            int l_count = l_survey.Elements("QUESTIONS").Elements("QUESTION").Count();
            Console.Error.WriteLine("SyvonixDesign: " + l_path + ": " + l_count + " question(s)");
            return 0;
        }
    }
}
