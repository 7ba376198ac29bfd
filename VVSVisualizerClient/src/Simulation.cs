/*
 * Holds one row of simulation data for a port, a signal or a single pin, as plain settable
 * properties with no logic of their own. Its properties line up with the values
 * SimulationThings.Hodnoty gathers for each row: architecture name, qualified name, value, pin
 * index, structure flag, input flag, pin count, downto flag, instance flag, instance architecture
 * and type.
 */
namespace VVSVisualizerClient
{
    using System.Windows.Forms;

    using Netron.GraphLib;
    using VHDLShapesLibrary;
    using VHDL2XML;

    class Simulation
    {
        private string _entita = "";
        private string _port = "";
        private string _hodnota = "";
        /// <summary>
        /// In the rows Hodnoty builds, -1 marks a whole port or signal and 0 upward a single pin,
        /// which matches this default.
        /// </summary>
        private int _index = -1;
        private bool _struktura = false;
        /// <summary>
        /// In Hodnoty's rows the input flag is true only for ports whose mode is IN; signals always
        /// pass false.
        /// </summary>
        private bool _vstupny = false;
        private bool _downto = false;
        private bool _instance = false;
        /// <summary>
        /// Hodnoty passes the port's full pin count for whole-port rows and 1 for each per-pin row;
        /// the downto flag is likewise set only on whole-port rows.
        /// </summary>
        private int _pincount = 0;
        private string _val = "";
        private string _archinst = "";
        /// <summary>
        /// The matching value in Hodnoty comes from GetPortType, which returns null for any type
        /// other than bit, std_logic, their vectors and boolean.
        /// </summary>
        private string _type = "";
        private bool _force = false;

        public string entita
        {
            get
            {
                return _entita;
            }

            set
            {
                _entita = value;
            }
        }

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

        public string val
        {
            get
            {
                return _val;
            }

            set
            {
                _val = value;
            }
        }

        public int index
        {
            get
            {
                return _index;
            }

            set
            {
                _index = value;
            }
        }


        public bool struktura
        {
            get
            {
                return _struktura;
            }

            set
            {
                _struktura = value;
            }
        }

        public bool vstupny
        {
            get
            {
                return _vstupny;
            }

            set
            {
                _vstupny = value;
            }
        }

        public int pincount
        {
            get
            {
                return _pincount;
            }

            set
            {
                _pincount = value;
            }
        }



        public bool downto
        {
            get
            {
                return _downto;
            }

            set
            {
                _downto = value;
            }
        }

        public bool instance
        {
            get
            {
                return _instance;
            }

            set
            {
                _instance = value;
            }
        }

        public string archinst
        {
            get
            {
                return _archinst;
            }

            set
            {
                _archinst = value;
            }
        }

        public string type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }

        public bool force
        {
            get
            {
                return _force;
            }

            set
            {
                _force = value;
            }
        }
    }
}
