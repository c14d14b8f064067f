using System;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Utility;
using Welririx.Core.Version;

namespace Welririx.Core.AgencyVariables
{
    /// <summary>
    /// Generated Base Class for AgencyVariables.
    /// </summary>
    [GeneratedCode("Vendor Code Generator Rev 8.4.0.0", "8.4.0.0")]
    public class AgencyVariablesCollectionBase : ComponentCollection, IAgencyVariablesCollectionBase
    {
        private AgencyVariablesBase.AgencyVariablesBaseData _agencyVariablesBaseData = new AgencyVariablesBase.AgencyVariablesBaseData();

        #region Generated INTERNAL Methods

        /// <summary>
        /// Constructor for object: AgencyVariablesCollection
        /// </summary>
        public AgencyVariablesCollectionBase()
        {
            this.m_sTableName = "AGENCYVARIABLES";
            KeyColumns.Add(new DBRef(m_sTableName, "VARIABLEKEY"));
            IDColumns.Add(new DBRef(m_sTableName, "NAME"));
            SetDefaultValues();
        }

        /// <summary>
        /// Constructor for object: Serialization
        /// </summary>
        /// <param name="info">Serialization info object.</param>
        /// <param name="context">Streaming context object.</param>
        public AgencyVariablesCollectionBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            this.m_sTableName = "AGENCYVARIABLES";
            KeyColumns.Add(new DBRef(m_sTableName, "VARIABLEKEY"));
            IDColumns.Add(new DBRef(m_sTableName, "NAME"));
            SetDefaultValues();
        }
        #endregion



        /// <summary>
        /// Moniker constant for AgencyVariables
        /// </summary>
        protected override string ChildMoniker
        {
            get
            {
                return "Welririx.Core.AgencyVariables.AgencyVariables";
            }
        }

        /// <summary>
        /// Database Mapping Info: Area="Business.THELOOKUPCOMPLEXLIST", Table="AgencyVariables", Column="VariableKey", Datatype="System.Int32" Key Type="Primary Key".
        /// </summary>
        public virtual int VariableKey
        {
            get
            {
                return _agencyVariablesBaseData.VARIABLEKEY;
            }
            set
            {
                bool bNotifyParent = false;
                bool bTriggerPropertyUpdate = false;

                if (_agencyVariablesBaseData.VARIABLEKEY != value)
                {
                    // Set dirty for this field only. Does NOT set isDirty at the component and collection level.
                    _agencyVariablesBaseData.SetDirty("VARIABLEKEY");
                    bTriggerPropertyUpdate = true;

                    // Setting _isValid to false enforces that the ReValidation of this component must occur, either automatically or manually.
                    IsValid = false;
                    IsLoaded = false;


                    bNotifyParent = true;
                }

                if (Component.IsEmptyValue(value) == true)
                {
                    _agencyVariablesBaseData.SetNull("VARIABLEKEY");
                    _agencyVariablesBaseData.VARIABLEKEY = NullDefault.IntDefault;
                }
                else
                {
                    _agencyVariablesBaseData.SetNotNull("VARIABLEKEY");
                    _agencyVariablesBaseData.VARIABLEKEY = value;
                }


                if (bNotifyParent)
                    NotifyParent();

                if (bTriggerPropertyUpdate)
                    InternalOnPropertyChanged("VARIABLEKEY", _agencyVariablesBaseData.VARIABLEKEY);
            }
        }

        /// <summary>
        /// This property indicates what License code a class represents. Empty String corresponds to a Core Soluiton; 
        /// DDS represents a Data Dictionary Solution.
        /// </summary>
        public override string SystemLicense
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// This property defines the assembly publicly visibility. The default value
        /// is "Develloper" - so it is not visible publicly.
        /// </summary>
        [ClientVisibility(Level = ClientVisibility.VisibilityLevel.Private)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return _agencyVariablesBaseData;
            }
        }


        /// <summary>
        /// Gets the properties data for the AgencyVariablesBase instance.
        /// </summary>
        /// <param name="name">String parameter passed in to specify name of property whose value is required</param>
        /// <returns>An object which contains the names of the properties that the AgencyVariablesBase object currently has.</returns>
        public override object GetDataValue(string name)
        {
            object obj = null;

            switch (name.ToUpper())
            {
                default:
                    obj = base.GetDataValue(name);
                    break;
                case "VARIABLEKEY":
                    obj = _agencyVariablesBaseData.VARIABLEKEY;
                    break;
            }

            return obj;
        }



        /// <summary>
        /// Returns the AgencyVariablesBase schema
        /// </summary>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return AgencyVariablesBase.GetSchemaTable(out oTable);
        }

        /// <summary>
        /// Gets schema summary for the AgencyVariables.
        /// This is usually used for metadata driven UIs.
        /// </summary>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return AgencyVariablesBase.GetSchemaTable(out oTable);
        }



        /// <summary>
        /// Sets the properties data for the AgencyVariables instance.
        /// </summary>
        /// <param name="name">String parameter passed in to specify name of property whose value is set by value passed in</param>
        /// <param name="value">An object which corresponds to the new value of the property of the AgencyVariablesBase object </param>
        /// <returns>A Result object indicating if value was set.</returns>
        public override Result SetDataValue(string name, object value)
        {
            Result rslt = Result.Success;


            switch (name.ToUpper())
            {
                default:
                    rslt = base.SetDataValue(name, value);
                    break;
                case "VARIABLEKEY":
                    // Only set the property if the property values differ.
                    // This avoids marking a new component as dirty during construction.
                    if (value is int)
                    {
                        if ((int)value != _agencyVariablesBaseData.VARIABLEKEY)
                        {
                            // Set dirty for this field only. Does NOT set isDirty at the component and collection level.
                            _agencyVariablesBaseData.SetDirty("VARIABLEKEY");
                            // Setting _isValid to false enforces that the ReValidation of this component must occur, either automatically or manually.
                            IsValid = false;
                            IsLoaded = false;
                            _agencyVariablesBaseData.VARIABLEKEY = (int)value;

                            // Notify the parent collection that the contents of the collection has changed.
                            NotifyParent();
                            InternalOnPropertyChanged("VARIABLEKEY", _agencyVariablesBaseData.VARIABLEKEY);
                        }

                        // Deal with the null and empty value equivalents. Note that setting a property to NullDefault.IntDefault 
                        // or string.Empty will still make the property considered NULL.
                        if (Component.IsEmptyValue(value) == true)
                        {
                            _agencyVariablesBaseData.SetNull("VARIABLEKEY");
                        }
                        else
                        {
                            _agencyVariablesBaseData.SetNotNull("VARIABLEKEY");
                        }
                    }
                    else
                    {
                        rslt = new Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
                    }
                    break;
            }




            return rslt;
        }

        /// <summary>
        /// Sets the AgencyVariables instance properties with default values from the data store. If using ASP.NET or 
        /// web services, this method is invoked from the abstract method in the ComponentCollection class.
        /// </summary>
        public override void SetDefaultValues()
        {
            _agencyVariablesBaseData.ADDBY = NullDefault.StringDefault;
            _agencyVariablesBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _agencyVariablesBaseData.MODBY = NullDefault.StringDefault;
            _agencyVariablesBaseData.MODDTTM = NullDefault.DateTimeDefault;
            _agencyVariablesBaseData.NAME = NullDefault.StringDefault;
            _agencyVariablesBaseData.TYPE = "S";
            _agencyVariablesBaseData.VALUEASDTTM = NullDefault.DateTimeDefault;
            _agencyVariablesBaseData.VALUEASFLOAT = NullDefault.DoubleDefault;
            _agencyVariablesBaseData.VALUEASINT = NullDefault.IntDefault;
            _agencyVariablesBaseData.VALUEASSTRING = NullDefault.StringDefault;
            _agencyVariablesBaseData.VARIABLEKEY = NullDefault.IntDefault;
            base.SetDefaultValues();
        }
    }

}
