using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using System;
using System.Runtime.Serialization;

namespace Welririx.Core.AgencyVariables
{
  /// <summary>
  /// This class holds all the database column specific names and methods for name.
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Vendor Tools - Business Generator Rev 8.4.0.0", "8.4.0.0")]
  public abstract partial class AgencyVariablesBase : Component, IAgencyVariablesBase
  {
    private AgencyVariablesBaseData _agencyVariablesBaseData = new AgencyVariablesBaseData();

    /// <summary>
    /// The schema for database AGENCYVARIABLES
    /// </summary>
    protected static SchemaTable m_SchemaTable;
    private static object m_SchemaTableSync = new object();

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="AgencyVariablesBase">AgencyVariables AgencyVariablesBase</see> class.
    /// This method is used for ORM only.
    /// </summary>
    /// <remarks>
    /// Just remember that <b>SetDefaultValues()</b> must be called in case you need the defaults for a flat load.
    /// </remarks>
    public AgencyVariablesBase() : base()
    {
      //Initialize parameters
      m_sTableName = @"AGENCYVARIABLES";

      //Initialize key dbrefs
      KeyColumns.Add(new DBRef(m_sTableName, @"VARIABLEKEY"));

      //Initialize ID dbrefs
      IDColumns.Add(new DBRef(m_sTableName, @"NAME"));

      //Set the new and old defaults
      SetDefaultValues();
    } // AgencyVariablesBase
    #endregion // Constructor

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="AgencyVariablesBase">AgencyVariables AgencyVariablesBase</see> class.
    /// This method is useful for serialization.
    /// See <see href="http://msdn.microsoft.com/en-us/library/37z99t28(VS.80).aspx">ISerializable Members</see> for more information.
    /// </summary>
    public AgencyVariablesBase(SerializationInfo info, StreamingContext context) : base(info, context)
    {
      m_sTableName = @"AGENCYVARIABLES";
      KeyColumns.Add(new DBRef(m_sTableName, @"VARIABLEKEY"));
      IDColumns.Add(new DBRef(m_sTableName, @"NAME"));

      SetDefaultValues();
    }
    #endregion // Constructor

    #region Name
    /// <summary>This is the .NET implementation of the Name Attribute of the Business Object.</summary>
    /// <returns><see cref="System.String">String</see> that contains the current value from the database.</returns>
    public virtual System.String Name
    {
      get
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("NAME"))
        {
          LoadByKey();
        }
        return _agencyVariablesBaseData.NAME;
      }
      set
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("NAME"))
        {
          LoadByKey();
        }

        bool bChanged = false;
        if (_agencyVariablesBaseData.NAME != value)
        {
          _agencyVariablesBaseData.SetDirty("NAME");
          bChanged = true;
          IsValid = false;

          // If the name has been cleared, reset the variable key
          if (IsEmptyValue(value))
          {
            VariableKey = NullDefault.IntDefault;
          }
        }
        if (IsEmptyValue(value))
        {
          _agencyVariablesBaseData.SetNull("NAME");
          _agencyVariablesBaseData.NAME = NullDefault.StringDefault;
        }
        else
        {
          _agencyVariablesBaseData.SetNotNull("NAME");
          _agencyVariablesBaseData.NAME = value;
        }
        if (bChanged)
        {
          InternalOnPropertyChanged("NAME", _agencyVariablesBaseData.NAME);
        }
      }
    }
    #endregion // Name

    #region Type
    /// <summary>This is the .NET implementation of the Type Attribute of the Business Object.</summary>
    /// <returns>A <see cref="VariableType">VariableType</see> that contains the current value from the database by its string equivalent.</returns>
    public virtual VariableType Type
    {
      get
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("TYPE"))
        {
          LoadByKey();
        }
        string tempType = _agencyVariablesBaseData.TYPE;

        if (tempType.Length == 0)
        {
          return VariableType.NoType;
        }
        else
        {
          return (VariableType)tempType[0];
        }
      }
      set
      {
        bool bChanged = false;

        // Auto Load the object if it requires
        if (CanAutoLoad("TYPE"))
        {
          LoadByKey();
        }
        if (_agencyVariablesBaseData.TYPE != ((char)value).ToString())
        {
          _agencyVariablesBaseData.SetDirty("TYPE");
          bChanged = true;
        }
        if (value == VariableType.NoType)
        {
          _agencyVariablesBaseData.SetNull("TYPE");
          _agencyVariablesBaseData.TYPE = NullDefault.StringDefault;
        }
        else
        {
          _agencyVariablesBaseData.SetNotNull("TYPE");
          _agencyVariablesBaseData.TYPE = ((char)value).ToString();
        }
        if (bChanged)
        {
          InternalOnPropertyChanged("TYPE", _agencyVariablesBaseData.TYPE);
        }
      }
    }
    #endregion // Type

    #region ValueAsDateTime
    /// <summary>This is the .NET implementation of the ValueAsDateTime Attribute of the Business Object.</summary>
    /// <returns><see cref="System.DateTime">DateTime</see> that contains the current value from the database.</returns>
    public virtual System.DateTime ValueAsDateTime
    {
      get
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("VALUEASDTTM"))
        {
          LoadByKey();
        }
        return _agencyVariablesBaseData.VALUEASDTTM;
      }
      set
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("VALUEASDTTM"))
        {
          LoadByKey();
        }

        bool bChanged = false;
        if (_agencyVariablesBaseData.VALUEASDTTM != value)
        {
          _agencyVariablesBaseData.SetDirty("VALUEASDTTM");
          bChanged = true;
        }
        if (IsEmptyValue(value))
        {
          _agencyVariablesBaseData.SetNull("VALUEASDTTM");
          _agencyVariablesBaseData.VALUEASDTTM = NullDefault.DateTimeDefault;
        }
        else
        {
          _agencyVariablesBaseData.SetNotNull("VALUEASDTTM");
          _agencyVariablesBaseData.VALUEASDTTM = value;
        }
        if (bChanged)
        {
          InternalOnPropertyChanged("VALUEASDTTM", _agencyVariablesBaseData.VALUEASDTTM);
        }
      }
    }
    #endregion // ValueAsDateTime

    #region ValueAsFloat
    /// <summary>This is the .NET implementation of the ValueAsFloat Attribute of the Business Object.</summary>
    /// <returns><see cref="System.Double">Double</see> that contains the current value from the database.</returns>
    public virtual System.Double ValueAsFloat
    {
      get
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("VALUEASFLOAT"))
        {
          LoadByKey();
        }
        return _agencyVariablesBaseData.VALUEASFLOAT;
      }
      set
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("VALUEASFLOAT"))
        {
          LoadByKey();
        }

        bool bChanged = false;
        if (_agencyVariablesBaseData.VALUEASFLOAT != value)
        {
          _agencyVariablesBaseData.SetDirty("VALUEASFLOAT");
          bChanged = true;
        }
        if (IsEmptyValue(value))
        {
          _agencyVariablesBaseData.SetNull("VALUEASFLOAT");
          _agencyVariablesBaseData.VALUEASFLOAT = NullDefault.DoubleDefault;
        }
        else
        {
          _agencyVariablesBaseData.SetNotNull("VALUEASFLOAT");
          _agencyVariablesBaseData.VALUEASFLOAT = value;
        }
        if (bChanged)
        {
          InternalOnPropertyChanged("VALUEASFLOAT", _agencyVariablesBaseData.VALUEASFLOAT);
        }
      }
    }
    #endregion // ValueAsFloat

    #region ValueAsInt
    /// <summary>This is the .NET implementation of the ValueAsInt Attribute of the Business Object.</summary>
    /// <returns><see cref="System.Int32">Int32</see> that contains the current value from the database.</returns>
    public virtual System.Int32 ValueAsInt
    {
      get
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("VALUEASINT"))
        {
          LoadByKey();
        }
        return _agencyVariablesBaseData.VALUEASINT;
      }
      set
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("VALUEASINT"))
        {
          LoadByKey();
        }

        bool bChanged = false;
        if (_agencyVariablesBaseData.VALUEASINT != value)
        {
          _agencyVariablesBaseData.SetDirty("VALUEASINT");
          bChanged = true;
        }
        if (IsEmptyValue(value))
        {
          _agencyVariablesBaseData.SetNull("VALUEASINT");
          _agencyVariablesBaseData.VALUEASINT = NullDefault.IntDefault;
        }
        else
        {
          _agencyVariablesBaseData.SetNotNull("VALUEASINT");
          _agencyVariablesBaseData.VALUEASINT = value;
        }
        if (bChanged)
        {
          InternalOnPropertyChanged("VALUEASINT", _agencyVariablesBaseData.VALUEASINT);
        }
      }
    }
    #endregion // ValueAsInt

    #region ValueAsString
    /// <summary>This is the .NET implementation of the ValueAsString Attribute of the Business Object.</summary>
    /// <returns><see cref="System.String">String</see> that contains the current value from the database.</returns>
    public virtual System.String ValueAsString
    {
      get
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("VALUEASSTRING"))
        {
          LoadByKey();
        }
        return _agencyVariablesBaseData.VALUEASSTRING;
      }
      set
      {
        // Auto Load the object if it requires
        if (CanAutoLoad("VALUEASSTRING"))
        {
          LoadByKey();
        }

        bool bChanged = false;
        if (_agencyVariablesBaseData.VALUEASSTRING != value)
        {
          _agencyVariablesBaseData.SetDirty("VALUEASSTRING");
          bChanged = true;
        }
        if (IsEmptyValue(value))
        {
          _agencyVariablesBaseData.SetNull("VALUEASSTRING");
          _agencyVariablesBaseData.VALUEASSTRING = NullDefault.StringDefault;
        }
        else
        {
          _agencyVariablesBaseData.SetNotNull("VALUEASSTRING");
          _agencyVariablesBaseData.VALUEASSTRING = value;
        }
        if (bChanged)
        {
          InternalOnPropertyChanged("VALUEASSTRING", _agencyVariablesBaseData.VALUEASSTRING);
        }
      }
    }
    #endregion // ValueAsString

    #region VariableKey
    /// <summary>This is the .NET implementation of the VariableKey Attribute of the Business Object.</summary>
    /// <returns><see cref="System.Int32">Int32</see> that contains the current value from the database.</returns>
    public virtual System.Int32 VariableKey
    {
      get
      {
        return _agencyVariablesBaseData.VARIABLEKEY;
      }
      set
      {
        bool bChanged = false;
        bool bTriggerPropertyUpdate = false;
        if (_agencyVariablesBaseData.VARIABLEKEY != value)
        {
          _agencyVariablesBaseData.SetDirty("VARIABLEKEY");
          bTriggerPropertyUpdate = true;
          IsValid = false;
          IsLoaded = false;
          bChanged = true;
        }
        if (IsEmptyValue(value))
        {
          _agencyVariablesBaseData.SetNull("VARIABLEKEY");
          _agencyVariablesBaseData.VARIABLEKEY = NullDefault.IntDefault;
        }
        else
        {
          _agencyVariablesBaseData.SetNotNull("VARIABLEKEY");
          _agencyVariablesBaseData.VARIABLEKEY = value;
        }
        if (bChanged)
        {
          NotifyParent();
        }
        if (bTriggerPropertyUpdate)
        {
          InternalOnPropertyChanged("VARIABLEKEY", _agencyVariablesBaseData.VARIABLEKEY);
        }
      }
    }
    #endregion // VariableKey

    #region SystemLicense
    /// <summary>
    /// Gets the System License of this code.
    /// </summary>
    /// <value>A <see cref="String">String</see> that is blank.</value>
    public override string SystemLicense
    {
      get
      {
        return @"";
      }
    }
    #endregion // SystemLicense

    #region UnderlyingDataStore
    /// <summary>Gets the Underlying Data Store for the BLL.</summary>
    /// <value>A <see cref="IComponentData">IComponentData</see> object (Typically <b>componentData._componentBaseData</b>).</value>
    [Attributes.ClientVisibility(Attributes.ClientVisibility.VisibilityLevel.Visible)]
    public override IComponentData UnderlyingDataStore
    {
      get
      {
        return _agencyVariablesBaseData;
      }
    }
    #endregion // UnderlyingDataStore

    #region CheckAllRequired
    /// <summary>
    /// Checks for Required attributes and keys
    /// Returns a Result, and generates it if it doesn't exist
    /// </summary>
    protected override Result CheckAllRequired()
    {
      Result objResult = Result.Success;
      objResult = base.CheckAllRequired();
      if (IsNull("NAME"))
      {
        objResult = objResult.Add(new Result(3493000L, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "Name", "AgencyVariables")));
      }
      if (IsNull("TYPE"))
      {
        objResult = objResult.Add(new Result(3493001L, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "Type", "AgencyVariables")));
      }
      return objResult;
    }
    #endregion // CheckAllRequired

    #region CheckChildrenInDatabase
    /// <summary>
    /// Loads Required attributes and keys before checking if data access type is In Database (+child-component indicator)
    /// Returns a Result, and generates it if it doesn't exist
    /// </summary>
    protected override Result CheckChildrenInDatabase()
    {
      Result objResult = Result.Success;
      objResult = base.CheckChildrenInDatabase();
      return objResult;
    }
    #endregion // CheckChildrenInDatabase

    #region GetDataValue
    /// <summary>
    /// This method can return any data value, given just the name of the database column or NVP name.
    /// </summary>
    /// <param name="name">Database column name or NVP name.</param>
    /// <returns>The value of the requuested column name or NVP name.</returns>
    public override object GetDataValue(string name)
    {
      object value = null;
      switch (name.ToUpper())
      {
        case @"ADDBY":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.ADDBY;
          break;
        case @"ADDDTTM":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.ADDDTTM;
          break;
        case @"MODBY":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.MODBY;
          break;
        case @"MODDTTM":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.MODDTTM;
          break;
        case @"NAME":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.NAME;
          break;
        case @"TYPE":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.TYPE;
          break;
        case @"VALUEASDTTM":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.VALUEASDTTM;
          break;
        case @"VALUEASFLOAT":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.VALUEASFLOAT;
          break;
        case @"VALUEASINT":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.VALUEASINT;
          break;
        case @"VALUEASSTRING":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          value = _agencyVariablesBaseData.VALUEASSTRING;
          break;
        case @"VARIABLEKEY":
          value = _agencyVariablesBaseData.VARIABLEKEY;
          break;
        default:
          value = base.GetDataValue(name);
          break;
      }
      return value;
    }
    #endregion // GetDataValue

    #region GetFKRelationships
    /// <summary>
    /// This method returns a list of RelationPairs representing the Foriegn Key relationships 
    /// that this object's database table or it's parents or any children have.
    /// </summary>
    /// <remarks>
    /// This method is useful in doing checks for DataIntegrityErrors.
    /// </remarks>
    /// <param name="oFKRelationships">This is the <see cref="RelationPool">RelationPool</see> that 
    /// all FK Relationships for this component should be added to.</param>
    /// <returns>Success, unless there is an exception.</returns>
    public static Result GetFKRelationships(ref RelationPool oFKRelationships)
    {
      Result objResult = Result.Success;
      // AgencyVariablesBase doesn't have any children
      return objResult;
    } // GetFKRelationships
    #endregion // GetFKRelationships

    #region GetSchemaTable
    /// <summary>
    /// The method returns the ORM Schema for the database table AGENCYVARIABLES as a
    /// <see cref="SchemaTable">SchemaTable</see>, including all columns.
    /// </summary>
    /// <param name="oTable">
    /// This is the <see cref="SchemaTable">SchemaTable</see> instance that will be filled with
    /// schema information.
    /// </param>
    /// <returns>
    /// Success, unless there is an exception.
    /// </returns>
    public static Result GetSchemaTable(out SchemaTable oTable)
    {
      Result objResult = Result.Success;
      if (m_SchemaTable == null)
      {
        lock (m_SchemaTableSync)
        {
          if (m_SchemaTable == null)
          {
            SchemaTable table;
            table = new SchemaTable();
            table.Name = @"AGENCYVARIABLES";
            table.Owner = @"Core_AgencyVariables";
            table.CommonID = @"AgencyVariables";
            table.ProductFamily = @"Core.AgencyVariables";
            table.HasNullRec = true ;
            table.Moniker = @"Welririx.Core.AgencyVariables.AgencyVariables";
            table.TableType = TableType.DataValues;
            // ADDBY
            SchemaColumn columnADDBY;
            columnADDBY = new SchemaColumn();
            columnADDBY.Name = @"ADDBY";
            columnADDBY.CommonID = @"AddedBy";
            columnADDBY.DataType = @"V";
            columnADDBY.ParentObject = table;
            columnADDBY.Length = (short)30;
            columnADDBY.UseSearchOrder = (short)0;
            columnADDBY.ShowSearchOrder = (short)0;
            columnADDBY.DefaultValue = @"";
            columnADDBY.HasCheckConstraint = false;
            table.Columns.Add("ADDBY", columnADDBY);
            // ADDDTTM
            SchemaColumn columnADDDTTM;
            columnADDDTTM = new SchemaColumn();
            columnADDDTTM.Name = @"ADDDTTM";
            columnADDDTTM.CommonID = @"AddedDateTime";
            columnADDDTTM.DataType = @"T";
            columnADDDTTM.ParentObject = table;
            columnADDDTTM.Length = (short)0;
            columnADDDTTM.UseSearchOrder = (short)0;
            columnADDDTTM.ShowSearchOrder = (short)0;
            columnADDDTTM.DefaultValue = @"GETDATE()";
            columnADDDTTM.HasCheckConstraint = false;
            table.Columns.Add("ADDDTTM", columnADDDTTM);
            // MODBY
            SchemaColumn columnMODBY;
            columnMODBY = new SchemaColumn();
            columnMODBY.Name = @"MODBY";
            columnMODBY.CommonID = @"LastModifiedBy";
            columnMODBY.DataType = @"V";
            columnMODBY.ParentObject = table;
            columnMODBY.Length = (short)30;
            columnMODBY.UseSearchOrder = (short)0;
            columnMODBY.ShowSearchOrder = (short)0;
            columnMODBY.DefaultValue = @"";
            columnMODBY.HasCheckConstraint = false;
            table.Columns.Add("MODBY", columnMODBY);
            // MODDTTM
            SchemaColumn columnMODDTTM;
            columnMODDTTM = new SchemaColumn();
            columnMODDTTM.Name = @"MODDTTM";
            columnMODDTTM.CommonID = @"LastModifiedDateTime";
            columnMODDTTM.DataType = @"T";
            columnMODDTTM.ParentObject = table;
            columnMODDTTM.Length = (short)0;
            columnMODDTTM.UseSearchOrder = (short)0;
            columnMODDTTM.ShowSearchOrder = (short)0;
            columnMODDTTM.DefaultValue = @"";
            columnMODDTTM.HasCheckConstraint = false;
            table.Columns.Add("MODDTTM", columnMODDTTM);
            // NAME
            SchemaColumn columnNAME;
            columnNAME = new SchemaColumn();
            columnNAME.Name = @"NAME";
            columnNAME.CommonID = @"Name";
            columnNAME.DataType = @"V";
            columnNAME.ParentObject = table;
            columnNAME.Length = (short)30;
            columnNAME.UseSearchOrder = (short)1;
            columnNAME.ShowSearchOrder = (short)1;
            columnNAME.DefaultValue = @"";
            columnNAME.HasCheckConstraint = false;
            columnNAME.Key = @"UNIQUE";
            table.UniqueConstraintColl.Add("Name");
            table.Columns.Add("NAME", columnNAME);
            // TYPE
            SchemaColumn columnTYPE;
            columnTYPE = new SchemaColumn();
            columnTYPE.Name = @"TYPE";
            columnTYPE.CommonID = @"Type";
            columnTYPE.DataType = @"V";
            columnTYPE.ParentObject = table;
            columnTYPE.Length = (short)1;
            columnTYPE.UseSearchOrder = (short)2;
            columnTYPE.ShowSearchOrder = (short)2;
            columnTYPE.DefaultValue = @"S";
            columnTYPE.HasCheckConstraint = true;
            table.Columns.Add("TYPE", columnTYPE);
            // VALUEASDTTM
            SchemaColumn columnVALUEASDTTM;
            columnVALUEASDTTM = new SchemaColumn();
            columnVALUEASDTTM.Name = @"VALUEASDTTM";
            columnVALUEASDTTM.CommonID = @"ValueAsDateTime";
            columnVALUEASDTTM.DataType = @"T";
            columnVALUEASDTTM.ParentObject = table;
            columnVALUEASDTTM.Length = (short)0;
            columnVALUEASDTTM.UseSearchOrder = (short)0;
            columnVALUEASDTTM.ShowSearchOrder = (short)6;
            columnVALUEASDTTM.DefaultValue = @"";
            columnVALUEASDTTM.HasCheckConstraint = false;
            table.Columns.Add("VALUEASDTTM", columnVALUEASDTTM);
            // VALUEASFLOAT
            SchemaColumn columnVALUEASFLOAT;
            columnVALUEASFLOAT = new SchemaColumn();
            columnVALUEASFLOAT.Name = @"VALUEASFLOAT";
            columnVALUEASFLOAT.CommonID = @"ValueAsFloat";
            columnVALUEASFLOAT.DataType = @"F";
            columnVALUEASFLOAT.ParentObject = table;
            columnVALUEASFLOAT.Length = (short)0;
            columnVALUEASFLOAT.UseSearchOrder = (short)0;
            columnVALUEASFLOAT.ShowSearchOrder = (short)5;
            columnVALUEASFLOAT.DefaultValue = @"";
            columnVALUEASFLOAT.HasCheckConstraint = false;
            table.Columns.Add("VALUEASFLOAT", columnVALUEASFLOAT);
            // VALUEASINT
            SchemaColumn columnVALUEASINT;
            columnVALUEASINT = new SchemaColumn();
            columnVALUEASINT.Name = @"VALUEASINT";
            columnVALUEASINT.CommonID = @"ValueAsInt";
            columnVALUEASINT.DataType = @"I";
            columnVALUEASINT.ParentObject = table;
            columnVALUEASINT.Length = (short)0;
            columnVALUEASINT.UseSearchOrder = (short)0;
            columnVALUEASINT.ShowSearchOrder = (short)4;
            columnVALUEASINT.DefaultValue = @"";
            columnVALUEASINT.HasCheckConstraint = false;
            table.Columns.Add("VALUEASINT", columnVALUEASINT);
            // VALUEASSTRING
            SchemaColumn columnVALUEASSTRING;
            columnVALUEASSTRING = new SchemaColumn();
            columnVALUEASSTRING.Name = @"VALUEASSTRING";
            columnVALUEASSTRING.CommonID = @"ValueAsString";
            columnVALUEASSTRING.DataType = @"V";
            columnVALUEASSTRING.ParentObject = table;
            columnVALUEASSTRING.Length = (short)300;
            columnVALUEASSTRING.UseSearchOrder = (short)0;
            columnVALUEASSTRING.ShowSearchOrder = (short)3;
            columnVALUEASSTRING.DefaultValue = @"";
            columnVALUEASSTRING.HasCheckConstraint = false;
            table.Columns.Add("VALUEASSTRING", columnVALUEASSTRING);
            // VARIABLEKEY
            SchemaColumn columnVARIABLEKEY;
            columnVARIABLEKEY = new SchemaColumn();
            columnVARIABLEKEY.Name = @"VARIABLEKEY";
            columnVARIABLEKEY.CommonID = @"VariableKey";
            columnVARIABLEKEY.DataType = @"I";
            columnVARIABLEKEY.ParentObject = table;
            columnVARIABLEKEY.Length = (short)0;
            columnVARIABLEKEY.UseSearchOrder = (short)0;
            columnVARIABLEKEY.ShowSearchOrder = (short)0;
            columnVARIABLEKEY.DefaultValue = @"";
            columnVARIABLEKEY.HasCheckConstraint = false;
            columnVARIABLEKEY.Key = @"PRIMARY";
            columnVARIABLEKEY.RefTable = @"ZEQ_AGENCYVARIABLES";
            table.PrimaryKeyColl.Add("VARIABLEKEY");
            table.Columns.Add("VARIABLEKEY", columnVARIABLEKEY);
            m_SchemaTable = table;
          }
        }
      }
      oTable = m_SchemaTable;
      return objResult;
    } // GetSchemaTable
    #endregion // GetSchemaTable

    #region GetTableNameOfChildCollection
    /// <summary>
    /// This method returns the table name of the child collection input's CommonID.
    /// </summary>
    /// <returns>The Tablename or null based on the CommonID search</returns>
    public static string GetTableNameOfChildCollection(string sFKCommonID)
    {
      return null;
    } // GetTableNameOfChildCollection
    #endregion // GetTableNameOfChildCollection

    #region GetTheSchemaTable
    /// <summary>
    /// This Method returns the database and/or ORM Schema in the format of a
    /// <see cref="SchemaTable">SchemaTable</see>, on the table specific to this component.
    /// </summary>
    /// <param name="oTable">This is the <see cref="SchemaTable">SchemaTable</see> instance that 
    /// will be filled with schema information.</param>
    /// <returns>Success, unless there is an exception.</returns>
    protected override Result GetTheSchemaTable(out SchemaTable oTable)
    {
      Result result = Result.Success;
      oTable = null;
      result = GetSchemaTable(out oTable);
      if (result.IsSuccess)
      {
        result = AppendParentClassColumnsToSchema(ref oTable);
      }
      return result;
    }
    #endregion // GetTheSchemaTable

    #region SetDataValue
    /// <summary>
    /// This method can set any data value, given just the name of the database column or NVP name.
    /// </summary>
    /// <param name="name">Database column name or NVP name.</param>
    /// <param name="value">The value to set the referenced column or NVP to.</param>
    /// <returns>Success, unless the name is not an available database column name or NVP name.</returns>
    public override Result SetDataValue(string name, object value)
    {
      Result result = Result.Success;
      string sName = name.ToUpper();
      switch (sName)
      {
        case @"ADDBY":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is string)
          {
            if ((string)value != _agencyVariablesBaseData.ADDBY)
            {
              _agencyVariablesBaseData.SetDirty("ADDBY");
              _agencyVariablesBaseData.ADDBY = (string)value;
              InternalOnPropertyChanged("ADDBY", _agencyVariablesBaseData.ADDBY);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("ADDBY");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("ADDBY");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
          }
          break;
        case @"ADDDTTM":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is System.DateTime)
          {
            if ((System.DateTime)value != _agencyVariablesBaseData.ADDDTTM)
            {
              _agencyVariablesBaseData.SetDirty("ADDDTTM");
              _agencyVariablesBaseData.ADDDTTM = (System.DateTime)value;
              InternalOnPropertyChanged("ADDDTTM", _agencyVariablesBaseData.ADDDTTM);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("ADDDTTM");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("ADDDTTM");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
          }
          break;
        case @"MODBY":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is string)
          {
            if ((string)value != _agencyVariablesBaseData.MODBY)
            {
              _agencyVariablesBaseData.SetDirty("MODBY");
              _agencyVariablesBaseData.MODBY = (string)value;
              InternalOnPropertyChanged("MODBY", _agencyVariablesBaseData.MODBY);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("MODBY");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("MODBY");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
          }
          break;
        case @"MODDTTM":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is System.DateTime)
          {
            if ((System.DateTime)value != _agencyVariablesBaseData.MODDTTM)
            {
              _agencyVariablesBaseData.SetDirty("MODDTTM");
              _agencyVariablesBaseData.MODDTTM = (System.DateTime)value;
              InternalOnPropertyChanged("MODDTTM", _agencyVariablesBaseData.MODDTTM);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("MODDTTM");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("MODDTTM");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
          }
          break;
        case @"NAME":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is string)
          {
            if ((string)value != _agencyVariablesBaseData.NAME)
            {
              _agencyVariablesBaseData.SetDirty("NAME");
              IsValid = false;
              _agencyVariablesBaseData.NAME = (string)value;
              InternalOnPropertyChanged("NAME", _agencyVariablesBaseData.NAME);
              // If the name has been cleared, reset the variable key
              if (IsEmptyValue(value))
              {
                SetDataValue("VARIABLEKEY", NullDefault.IntDefault);
              }
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("NAME");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("NAME");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
          }
          break;
        case @"TYPE":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is VariableType)
          {
            SetProperty("Type", value);
          }
          else if (value is string)
          {
            if ((string)value != _agencyVariablesBaseData.TYPE)
            {
              _agencyVariablesBaseData.SetDirty("TYPE");
              _agencyVariablesBaseData.TYPE = (string)value;
              InternalOnPropertyChanged("TYPE", _agencyVariablesBaseData.TYPE);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("TYPE");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("TYPE");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
          }
          break;
        case @"VALUEASDTTM":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is System.DateTime)
          {
            if ((System.DateTime)value != _agencyVariablesBaseData.VALUEASDTTM)
            {
              _agencyVariablesBaseData.SetDirty("VALUEASDTTM");
              _agencyVariablesBaseData.VALUEASDTTM = (System.DateTime)value;
              InternalOnPropertyChanged("VALUEASDTTM", _agencyVariablesBaseData.VALUEASDTTM);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("VALUEASDTTM");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("VALUEASDTTM");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
          }
          break;
        case @"VALUEASFLOAT":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is double)
          {
            if ((double)value != _agencyVariablesBaseData.VALUEASFLOAT)
            {
              _agencyVariablesBaseData.SetDirty("VALUEASFLOAT");
              _agencyVariablesBaseData.VALUEASFLOAT = (double)value;
              InternalOnPropertyChanged("VALUEASFLOAT", _agencyVariablesBaseData.VALUEASFLOAT);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("VALUEASFLOAT");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("VALUEASFLOAT");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Double", Convert.ToString(value)));
          }
          break;
        case @"VALUEASINT":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is int)
          {
            if ((int)value != _agencyVariablesBaseData.VALUEASINT)
            {
              _agencyVariablesBaseData.SetDirty("VALUEASINT");
              _agencyVariablesBaseData.VALUEASINT = (int)value;
              InternalOnPropertyChanged("VALUEASINT", _agencyVariablesBaseData.VALUEASINT);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("VALUEASINT");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("VALUEASINT");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
          }
          break;
        case @"VALUEASSTRING":
          // Autoload the object if it requires
          if (CanAutoLoad(name))
          {
            LoadByKey();
          }
          if (value is string)
          {
            if ((string)value != _agencyVariablesBaseData.VALUEASSTRING)
            {
              _agencyVariablesBaseData.SetDirty("VALUEASSTRING");
              _agencyVariablesBaseData.VALUEASSTRING = (string)value;
              InternalOnPropertyChanged("VALUEASSTRING", _agencyVariablesBaseData.VALUEASSTRING);
            }
            if (IsEmptyValue(value))
            {
              _agencyVariablesBaseData.SetNull("VALUEASSTRING");
            }
            else
            {
              _agencyVariablesBaseData.SetNotNull("VALUEASSTRING");
            }
          }
          else
          {
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
          }
          break;
        case @"VARIABLEKEY":
          if (value is int)
          {
            if ((int)value != _agencyVariablesBaseData.VARIABLEKEY)
            {
              _agencyVariablesBaseData.SetDirty("VARIABLEKEY");
              IsValid = false;
              IsLoaded = false;
              _agencyVariablesBaseData.VARIABLEKEY = (int)value;
              NotifyParent();
              InternalOnPropertyChanged("VARIABLEKEY", _agencyVariablesBaseData.VARIABLEKEY);
            }
            if (IsEmptyValue(value))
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
            result = new Result(28011L, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
          }
          break;
        default:
          result = base.SetDataValue(name, value);
          break;
      }
      return result;
    }
    #endregion // SetDataValue

    #region SetDefaultValues
    /// <summary>
    /// This method sets all the default values, including Old and New.
    /// </summary>
    public override void SetDefaultValues()
    {
      _agencyVariablesBaseData.ADDBY = NullDefault.StringDefault;
      _agencyVariablesBaseData.ADDDTTM = NullDefault.DateTimeDefault;
      _agencyVariablesBaseData.MODBY = NullDefault.StringDefault;
      _agencyVariablesBaseData.MODDTTM = NullDefault.DateTimeDefault;
      _agencyVariablesBaseData.NAME = NullDefault.StringDefault;
      _agencyVariablesBaseData.TYPE = @"S";
      _agencyVariablesBaseData.VALUEASDTTM = NullDefault.DateTimeDefault;
      _agencyVariablesBaseData.VALUEASFLOAT = NullDefault.DoubleDefault;
      _agencyVariablesBaseData.VALUEASINT = NullDefault.IntDefault;
      _agencyVariablesBaseData.VALUEASSTRING = NullDefault.StringDefault;
      _agencyVariablesBaseData.VARIABLEKEY = NullDefault.IntDefault;
      base.SetDefaultValues();
    } // SetDefaultValues
    #endregion // SetDefaultValues

    #region AgencyVariablesBaseData class
    /// <summary>
    /// The AgencyVariablesBaseData class holds all database columns for the AgencyVariables table.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Vendor Tools - Business Generator Rev 8.4.0.0", "8.4.0.0")]
    public class AgencyVariablesBaseData : ComponentData<AgencyVariablesBaseData>
    {
      public System.String ADDBY;
      public System.DateTime ADDDTTM;
      public System.String MODBY;
      public System.DateTime MODDTTM;
      public System.String NAME;
      public System.String TYPE;
      public System.DateTime VALUEASDTTM;
      public System.Double VALUEASFLOAT;
      public System.Int32 VALUEASINT;
      public System.String VALUEASSTRING;
      public System.Int32 VARIABLEKEY;
      public AgencyVariablesBaseData() : base(11)
      {
      }

      /// <summary>
      /// This method returns the index representing the property name.
      /// </summary>
      /// <param name="name">Name of the property.</param>
      /// <returns>The index of the property or -1 if not found.</returns>
      public override int GetColumnIndex(string name)
      {
        int index = -1;
        switch (name.ToUpper())
        {
          case @"ADDBY":
            index = 0;
            break;
          case @"ADDDTTM":
            index = 1;
            break;
          case @"MODBY":
            index = 2;
            break;
          case @"MODDTTM":
            index = 3;
            break;
          case @"NAME":
            index = 4;
            break;
          case @"TYPE":
            index = 5;
            break;
          case @"VALUEASDTTM":
            index = 6;
            break;
          case @"VALUEASFLOAT":
            index = 7;
            break;
          case @"VALUEASINT":
            index = 8;
            break;
          case @"VALUEASSTRING":
            index = 9;
            break;
          case @"VARIABLEKEY":
            index = 10;
            break;
        }
        return index;
      }

      #region Copy method
      /// <summary>
      /// <para>
      /// This copy method does not account for ports. If ports are involved, then this copy method is unreliable.
      /// </para>
      /// <para>
      /// As an example, say <c>to is clone.UnderlyingDataStore.Clone();</c>
      /// </para>
      /// </summary>
      /// <param name="from"><c>this</c></param>
      /// <param name="to"><c>clone.UnderlyingDataStore.Clone();</c></param>
      protected override void Copy(AgencyVariablesBaseData from, AgencyVariablesBaseData to)
      {
        to.ADDBY = from.ADDBY;
        to.ADDDTTM = from.ADDDTTM;
        to.MODBY = from.MODBY;
        to.MODDTTM = from.MODDTTM;
        to.NAME = from.NAME;
        to.TYPE = from.TYPE;
        to.VALUEASDTTM = from.VALUEASDTTM;
        to.VALUEASFLOAT = from.VALUEASFLOAT;
        to.VALUEASINT = from.VALUEASINT;
        to.VALUEASSTRING = from.VALUEASSTRING;
        to.VARIABLEKEY = from.VARIABLEKEY;
      }
      #endregion
    } // AgencyVariablesBaseData class
    #endregion // AgencyVariablesBaseData class

  } // AgencyVariablesBase class
} // Welririx.Core.AgencyVariables
