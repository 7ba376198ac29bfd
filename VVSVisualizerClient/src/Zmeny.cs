/*
 * Groups assignments made at one time: the constructor fixes the time and Add appends a Priradenie
 * built from name, value and condition.
 */
namespace VVSVisualizerClient
{
    using System.Collections.Generic;

    class Zmeny
    {
        private long _cas = -1;
        /// <summary>
        /// The getter returns this same list, so callers can add or remove entries directly.
        /// </summary>
        private List<Priradenie> _priradenia = new List<Priradenie>();

        public Zmeny(long time)
        {
            _cas = time;
        }

        public long cas
        {
            get
            {
                return _cas;
            }
        }

        public List<Priradenie> priradenia
        {
            get
            {
                return _priradenia;
            }
        }

        public void Add(string name, string value, string condition)
        {
            Priradenie p = new Priradenie();
            p.port = name;
            p.hodnota = value;
            p.podmienka = condition;
            _priradenia.Add(p);
        }
    }
}
