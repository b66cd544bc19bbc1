/*
 * Plain COM-visible property holders that carry settings for a list-style UI and for loading a
 * lookup dataset; they keep values and do no loading or rendering themselves. MqLVUIDetails
 * creates one display, selection, filter and code-behind object and hands out those same
 * instances, so callers configure the details by setting properties on them. Several string
 * getters swap an empty string for a default from Constants and store that default back. Constants
 * is hidden from COM, so COM clients only see its values through those getters.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Scripting;


namespace MqWebUI
{
    /// <summary>
    /// Constants Class - holds public constants
    /// </summary>
    [ComVisible(false)]
    public class Constants
    {
        /// <summary>
        /// Fallback used by both MqLVDisplay.ColHeaders and MqLVFilter.DefaultFieldCaption when
        /// their stored value is an empty string.
        /// </summary>
        public const string LV_DEFAULT_FIELD_CAPTION = "Value";
        /// <summary>
        /// These two names are the fallbacks for MqLVSelection: IDFieldName gets this one and
        /// ValueFieldName gets the next one.
        /// </summary>
        public const string FIELD_CHOICE_LIST_ID = "nID";
        public const string FIELD_CHOICE_LIST_NAME = "tName";

    }


    /// <summary>
    /// MqLVUIDetails Class - holds UI info properties
    /// </summary>
    [Guid("6A27FCE2-05FE-455c-9266-30BBBFFCA14B")]
    [ComVisible(true)]
    public class MqLVUIDetails
    {

        /// <summary>
        /// Each sub-object is created once with the parent and has only a getter. Callers can
        /// change its properties but cannot replace it, so every caller sees the same settings.
        /// </summary>
        private MqLVDisplay display = new MqLVDisplay();
        private MqLVSelection selection = new MqLVSelection();
        private MqLVFilter filter = new MqLVFilter();
        private MqLVCodeBehind codeBehind = new MqLVCodeBehind();

        #region public properties

        [ComVisible(true)]
        public MqLVDisplay Display
        {
            get { return display; }
        }

        [ComVisible(true)]
        public MqLVSelection Selection
        {
            get { return selection; }
        }

        [ComVisible(true)]
        public MqLVFilter Filter
        {
            get { return filter; }
        }

        [ComVisible(true)]
        public MqLVCodeBehind CodeBehind
        {
            get { return codeBehind; }
        }

        #endregion
    }



    /// <summary>
    /// MqLVDisplay Class
    /// </summary>
    [Guid("87F4F4C7-3A1A-4c9d-8098-237C68F7E85F")]
    [ComVisible(true)]
    public class MqLVDisplay
    {
        private string colFlds;
        private string colHeaders;
        /// <summary>
        /// Without type arguments, Dictionary here is the Scripting runtime's COM dictionary, not
        /// the generic .NET one. It starts empty, but the setter accepts any value, including null.
        /// </summary>
        private Dictionary colExtLV = new Dictionary();
		/// <summary>
		/// Starts as an empty string, while the other string fields here start as null.
		/// </summary>
		private string templateFile = "";

        #region public properties

        [ComVisible(true)]
        public string ColFieldNames
        {
            get { return colFlds; }
			set { colFlds = value; }
        }

        [ComVisible(true)]
        public string ColHeaders
        {
			get
			{
				// Only an exact empty string triggers the fallback. A field that was never set is
				// null and is returned as null. Once the default is written back, later reads
				// return it directly. Assigning "" again brings the fallback back on the next
				// read.
				if( colHeaders == "" )
				{
					colHeaders = Constants.LV_DEFAULT_FIELD_CAPTION;
				}
				return colHeaders;
			}
			set { colHeaders = value; }
        }

        [ComVisible(true)]
        public Dictionary ColExtLV
        {
            get { return colExtLV; }
            set { colExtLV = value; }
        }

        [ComVisible(true)]
		public string TemplateFile
		{
        	get { return templateFile;  }
        	set { templateFile = value; }
		}

        #endregion
    }


    /// <summary>
    /// MqLVSelection Class
    /// </summary>
    [Guid("ECF13F74-5786-4b96-BDDA-B7258C05FA78")]
    [ComVisible(true)]
    public class MqLVSelection
    {
        private string valueFieldName;
        private string idFieldName;

        #region public properties

        [ComVisible(true)]
        public string ValueFieldName
        {
			get
			{
				// Works like ColHeaders. If "" was assigned, the first read stores and returns the
				// default list name column. If the field was never set, it stays null.
				if (valueFieldName == "")
				{
					valueFieldName = Constants.FIELD_CHOICE_LIST_NAME;
				}
				return valueFieldName;
			}
            set { valueFieldName = value; }
        }

        [ComVisible(true)]
        public string IDFieldName
        {
			get
			{
				// Same empty-string rule as ValueFieldName, but it falls back to the default ID
				// column name.
				if (idFieldName == "")
				{
					idFieldName = Constants.FIELD_CHOICE_LIST_ID;
				}
				return idFieldName;
			}
            set { idFieldName = value; }
        }

        #endregion
    }


    /// <summary>
    /// MqLVFilter Class
    /// </summary>
    [Guid("7BF1BB3C-70CD-46df-AF76-DA9389BC3C46")]
    [ComVisible(true)]
    public class MqLVFilter
    {
        private string defaultFieldCaption;
        private string optionFields;
		private string defaultSrchMode;

        #region public properties

        [ComVisible(true)]
        public string DefaultFieldCaption
        {
			get
			{
				// Same empty-string fallback as ColHeaders, using the same default caption
				// constant.
				if( defaultFieldCaption == "" )
				{
					defaultFieldCaption = Constants.LV_DEFAULT_FIELD_CAPTION;
				}
				return defaultFieldCaption;
			}
			set { defaultFieldCaption = value; }
        }

        [ComVisible(true)]
        public string OptionFields
        {
            get { return optionFields; }
            set { optionFields = value; }
        }

        [ComVisible(true)]
        public string DefaultSearchMode
        {
        	get { return defaultSrchMode;  }
        	set { defaultSrchMode = value; }
        }
		#endregion

    }


    /// <summary>
    /// MqLVCodeBehind Class
    /// </summary>
    [Guid("B3547E1B-DFCF-4c80-B7C7-C67F5472B4DA")]
    [ComVisible(true)]
    public class MqLVCodeBehind
    {
        private string jsFile;
        private string addNewParams;

        #region public properties

        [ComVisible(true)]
        public string JSFile
        {
            get { return jsFile; }
            set { jsFile = value; }
        }

        [ComVisible(true)]
        public string AddNewParams
        {
            get { return addNewParams; }
            set { addNewParams = value; }
        }

        #endregion
    }



    /// <summary>
    /// MqLookupValueProps Class - holds properties needed to load the lookup dataset
    /// </summary>
    [Guid("EDE6801B-69BA-45d0-B143-D070CA3D3060")]
    [ComVisible(true)]
    public class MqLookupValueProps
    {
    	/// <summary>
    	/// Unlike the UI detail classes, none of these getters applies a default. A property that
    	/// was never set reads back as null, or 0 for DSType.
    	/// </summary>
    	private string idField;
    	private string valueField;
    	private string tableName;
    	private int dsType;
    	private string whereClause;
    	private string sortField;

		#region public properties

		[ComVisible(true)]
		public string IDField
		{
			get {	return idField;	}
			set { idField = value;	}
		}

		[ComVisible(true)]
		public string ValueField
		{
			get {	return   valueField;	}
			set { valueField = value;	}
		}

		[ComVisible(true)]
		public string TableName
		{
			get {	return   tableName;	}
			set {    tableName = value;  }
		}

		[ComVisible(true)]
		public int DSType
		{
			get {	return   dsType;	}
			set {    dsType = value;  }
		}

		[ComVisible(true)]
		public string WhereClause
		{
			get {	return   whereClause;	}
			set {    whereClause = value;  }
		}

		[ComVisible(true)]
		public string SortField
		{
			get {	return   sortField;	}
			set {    sortField = value;  }
		}
		#endregion

	}
}
