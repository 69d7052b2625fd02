using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace EvviVan
{
    /// <summary>
    /// Spelling suggestions from a word file through JLibNative.smartcall (ad_spell.dll). Each
    /// suggestion is the score in three digits, ':' and the word ("090:VALVE").
    /// </summary>
    public class SmartSpellDict : IDisposable
    {
        /// <summary>
        /// One suggestion list per word (null when the lookup found nothing), at most max entries
        /// each. Stops early when bgw is cancelled.
        /// </summary>
        public string[][] SearchGet(string word_file, string[] words, int max, BackgroundWorker bgw)
        {
            string[][] res = new string[words.Length][];
            for (int i = 0; i < words.Length; i++)
            {
                if (bgw != null && bgw.CancellationPending) break;
                string result = "";
                if (JLibNative.smartcall(word_file, words[i], ref result) < 1) continue;
                List<string> list = new List<string>();
                foreach (string s in result.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                    if (s.Length > 4 && list.Count < max) list.Add(s);
                res[i] = list.ToArray();
            }
            return res;
        }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>
    /// Suggestions among a list of candidate words, which are written to a temporary word file
    /// for the lookup. The file is deleted on Dispose.
    /// </summary>
    public class SmartSpellChecker : SmartSpellDict
    {
        private string[] candidates;
        private string word_file;

        public string[][] find_suggestions(string[] candidate_words, string[] words, int max)
        {
            if (word_file == null || candidates != candidate_words)
            {
                if (word_file == null) word_file = Path.GetTempFileName();
                File.WriteAllLines(word_file, candidate_words, Encoding.Default);
                candidates = candidate_words;
            }
            return SearchGet(word_file, words, max, null);
        }

        public override void Dispose()
        {
            if (word_file != null && File.Exists(word_file)) File.Delete(word_file);
            word_file = null;
            candidates = null;
        }
    }
}
