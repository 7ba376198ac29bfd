/*
 * Records signal assignments and port references. Assignment holds a name, a pin number and a
 * value, and a pin of -1 prints without an index. Assignments keeps them in insertion order,
 * answers first-match lookups and renders them as text. PortReference ties an EntityPort to the
 * object that owns it, with EntityType telling what kind of object that is.
 */
using System;
using System.Collections.Generic;

namespace SystemC2XML
{
    public class Assignment 
    {
        private string nazov = "";
        private int pin = -1;
        private string hodnota = "";
        /// <summary>
        /// Stays false when the three-argument constructor is used.
        /// </summary>
        private bool vystupny = false;

        public Assignment(string nazov, int pin, string hodnota)
        {
            this.nazov = nazov;
            this.pin = pin;
            this.hodnota = hodnota;
        }

        public Assignment(string nazov, int pin, string hodnota, bool vystupny)
        {
            this.nazov = nazov;
            this.pin = pin;
            this.hodnota = hodnota;
            this.vystupny = vystupny;
        }

        public string Nazov() 
        { 
            return nazov;
        }

        public int Pin() 
        { 
            return pin; 
        }

        public string Hodnota() 
        { 
            return hodnota; 
        }

        public bool Vystuny() 
        { 
            return vystupny; 
        }

        /// <summary>
        /// Read-write access to the same value that Hodnota() returns, letting callers change it
        /// after construction.
        /// </summary>
        public string h
        {
            get { return hodnota; }
            set { hodnota = value; }
        }
    }
    public class Assignments
    {
        private List<Assignment> priradenia = new List<Assignment>();

        public void Add(string nazov, int pin, string hodnota) 
        { 
            priradenia.Add(new Assignment(nazov,pin,hodnota));
        }

        public void Add(string nazov, int pin, string hodnota, bool vystupny)
        {
            priradenia.Add(new Assignment(nazov, pin, hodnota, vystupny));
        }

        /// <summary>
        /// Returns the first assignment matching both name and pin, wrapped in single spaces unless
        /// it already starts and ends with one: "1" becomes " 1 ", " 1 " is returned unchanged, and
        /// " 1" becomes "  1 ".
        /// </summary>
        public string GetValueOf(string nazov, int pin)
        {
            foreach (Assignment a in priradenia)
            {
                if (a.Nazov()==nazov && a.Pin()==pin)
                {
                    if(a.Hodnota()[0]==' ' && a.Hodnota()[a.Hodnota().Length-1]==' ')
                        return a.Hodnota();
                    else return " "+a.Hodnota()+" ";
                }
            }
            // No match gives an empty string, not a padded one.
            return "";
        }
            

        /// <summary>
        /// Writes one line per assignment in insertion order: ("a", 2, "1") gives "a(2) &lt;= 1"
        /// and ("b", -1, "0") gives "b &lt;= 0"; any pin below 0 drops the index.
        /// </summary>
        public string GetString()
    {
        string s = "";
        foreach (Assignment a in priradenia)
        {
            s += a.Nazov();
            if (a.Pin() > -1) s+= "(" + a.Pin().ToString() + ")";
            s += " <= " + a.Hodnota() + "\n";
        }

        return s;
    }

        /// <summary>
        /// Exposes the live list itself, so changes made through it affect later lookups and
        /// output.
        /// </summary>
        public List<Assignment> pr
        {
            get { return priradenia; }
        }
    }

    public class PortReference
    {
        /// <summary>
        /// Holds the owner as object; Type records which kind of object it is.
        /// </summary>
        private object _ObjectReference = null;
        private EntityType _Type;
        private EntityPort _Port = null;

        private string _RangeName = "";
        public string RangeName
        {
            get { return _RangeName; }
            set { _RangeName = value; }
        }

        /// <summary>
        /// Assigns through the properties without checking any argument, so a null owner or port is
        /// stored as given.
        /// </summary>
        public PortReference(object objectReference, EntityType type, EntityPort port, string rangeName)
        {
            ObjectReference = objectReference;
            Type = type;
            Port = port;
            RangeName = rangeName;
        }

        public object ObjectReference
        {
            get { return _ObjectReference; }
            set { _ObjectReference = value; }
        }

        public EntityType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public EntityPort Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
    }
}
