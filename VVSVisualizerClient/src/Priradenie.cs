/*
 * Holds one assignment as three strings, a port name, its value and a condition, which Zmeny.Add
 * fills together.
 */
namespace VVSVisualizerClient
{
    class Priradenie
    {
        /// <summary>
        /// Fields start as empty strings, so unset properties read back "" rather than null, though
        /// a setter may still store null.
        /// </summary>
        private string _port = "";
        private string _hodnota = "";
        private string _podmienka = "";

        public string port
        {
            get
            {
                return _port;
            }

            set
            {
                _port = value;
            }
        }

        public string hodnota
        {
            get
            {
                return _hodnota;
            }

            set
            {
                _hodnota = value;
            }
        }

        public string podmienka
        {
            get
            {
                return _podmienka;
            }

            set
            {
                _podmienka = value;
            }
        }
    }
}
