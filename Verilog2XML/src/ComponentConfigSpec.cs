/*
 * Holds one configuration entry: the scope it applies to, the instance and component names, and
 * the entity and architecture names, whose library parts are derived when they are assigned. The
 * name setters trim their input, so assigning null throws.
 */
using System;

namespace Verilog2XML
{
    public enum ConfigurationFor { ALL, COMPONENT, INSTANCE }

    public class ComponentConfigSpec
    {
        private ConfigurationFor _ConfigurationFor;
        public ConfigurationFor ConfigurationFor
        {
            get { return _ConfigurationFor; }
            set { _ConfigurationFor = value; }
        }

        private string _InstanceName = "";
        public string InstanceName
        {
            get { return _InstanceName; }
            set { _InstanceName = value.Trim(); }
        }

        private string _ComponentName = "";
        public string ComponentName
        {
            get { return _ComponentName; }
            set { _ComponentName = value.Trim(); }
        }

        private string _EntityLibraryName;
        public string EntityLibraryName
        {
            get { return _EntityLibraryName; }
            set { _EntityLibraryName = value; }
        }

        private string _EntityName = "";
        public string EntityName
        {
            get { return _EntityName; }
            set 
            {
                _EntityName = value.Trim();
                // This runs after trimming. ParseName gets the field by reference, so it may
                // rewrite the stored entity name. Its return value replaces EntityLibraryName and
                // overwrites any value set there directly before.
                this.EntityLibraryName = VerilogToXML.ParseName(ref _EntityName);
            }
        }

        private string _ArchitectureLibraryName;
        public string ArchitectureLibraryName
        {
            get { return _ArchitectureLibraryName; }
            set { _ArchitectureLibraryName = value; }
        }

        private string _ArchitectureName = "";
        public string ArchitectureName
        {
            get { return _ArchitectureName; }
            set 
            {
                _ArchitectureName = value.Trim();
                // Same order as EntityName: trim first, then ParseName may rewrite the field and
                // supplies the library name.
                this.ArchitectureLibraryName = VerilogToXML.ParseName(ref _ArchitectureName);
            }
        }
    }
}
