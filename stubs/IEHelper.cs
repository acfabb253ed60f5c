// Stand-in for the desktop blog helper's automation object, a COM object that can't be had here.
// It opens no editor: Execute writes to standard output the post it would start, and to standard
// error the full source it was handed.
using System;

namespace InsertToAddin
{
    public interface IEHelper
    {
        string FullSourceCode { get; set; }
        string ReferralURL { get; set; }
        string SelectionText { get; set; }
        string SourceTitle { get; set; }
        void Execute();
    }

    public class IEHelperClass : IEHelper
    {
        public string FullSourceCode { get; set; }
        public string ReferralURL { get; set; }
        public string SelectionText { get; set; }
        public string SourceTitle { get; set; }

        public void Execute()
        {
            Console.WriteLine(SourceTitle);
            Console.WriteLine("> " + SelectionText.Replace("\n", "\n> "));
            Console.WriteLine(ReferralURL);
            Console.Error.WriteLine(FullSourceCode);
        }
    }
}
