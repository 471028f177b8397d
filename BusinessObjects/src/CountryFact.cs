/*
 * Data-contract classes for two shapes of results. In the first, a RegionalAnalysis holds an
 * outcome area and a list of Region objects, and each Region holds a country, a regions string and
 * its RegionFact entries, each a fact name with three float values. In the second, a CountryFact
 * holds a fact name with lists of Graph and Details objects, where Graph carries a name, a type
 * and arrays of labels and values. No class has logic beyond plain get and set, so shaping and
 * validating the data is left to the callers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace BusinessObjects
{
    /// <summary>
    /// Neither constructor creates the RegionFacts list, so it stays null until a caller assigns
    /// one.
    /// </summary>
    [DataContract]
    public class Region
    {
        public Region() { }
        public Region(string country)
        {
            Country = country;
        }
        private string _country;
        private string _regions;
        private List<RegionFact> _regionfacts;

        [DataMember]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }

        [DataMember]
        public string Regions
        {
            get { return _regions; }
            set { _regions = value; }
        }
        
        [DataMember]
        public List<RegionFact> RegionFacts
        {
            get { return _regionfacts; }
            set { _regionfacts = value; }
        }
    }

    /// <summary>
    /// Unlike Graph, which keeps its labels as string arrays, this class keeps each label list as
    /// one string.
    /// </summary>
    [DataContract]
    public class Details
    {
        public Details() { }

        private string _name;
        private string _xlabelList;
        private string _ylabelList;
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public string xLabelList
        {
            get { return _xlabelList; }
            set { _xlabelList = value; }
        }

        [DataMember]
        public string yLabelList
        {
            get { return _ylabelList; }
            set { _ylabelList = value; }
        }
    }

    [DataContract]
    public class RegionalAnalysis
    {
        public RegionalAnalysis() { }
        
        private string _outcomearea;

        private List<Region> _regions;

        [DataMember]
        public string OutcomeArea
        {
            get { return _outcomearea; }
            set { _outcomearea = value; }
        }

        [DataMember]
        public List<Region> Regions
        {
            get { return _regions; }
            set { _regions = value; }
        }
    }

    [DataContract]
    public class RegionFact
    {
        /// <summary>
        /// These fixed values apply only to objects built with new, because DataContractSerializer
        /// does not run constructors when it deserializes, so members missing from the input come
        /// back as null and 0.
        /// </summary>
        public RegionFact()
        {
            Fact = "a";
            SizeOfCircle = 1.0f;
            xIndicator = 2.0f;
            Value = 3.0f;
        }

        /// <summary>
        /// The arguments are stored without any range or null checks, and xIndicatorValue ends up
        /// in the xIndicator property.
        /// </summary>
        public RegionFact(string fact, float sizeOfCircle, float xIndicatorValue, float value)
        {
            Fact = fact;
            SizeOfCircle = sizeOfCircle;
            xIndicator = xIndicatorValue;
            Value = value;
        }

        private string _fact;
        private float _sizeofcircle;
        private float _xindicator;
        private float _value;

        [DataMember]
        public string Fact
        {
            get
            {
                return this._fact;
            }
            set
            {
                this._fact = value;
            }
        }

        [DataMember]
        public float SizeOfCircle
        {
            get
            {
                return this._sizeofcircle;
            }
            set
            {
                this._sizeofcircle = value;
            }
        }

        [DataMember]
        public float xIndicator
        {
            get
            {
                return this._xindicator;
            }
            set
            {
                this._xindicator = value;
            }
        }

        [DataMember]
        public float Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
    }

    [DataContract]
    public class CountryFact
    {
        private string _factname;

        /// <summary>
        /// Initialising both lists here means a new CountryFact starts with empty lists rather than
        /// null, but this initialiser is skipped on deserialization, so a missing member leaves the
        /// list null.
        /// </summary>
        private List<Graph> _graphs = new List<Graph>();
        private List<Details> _details = new List<Details>();

        public CountryFact()
        { }
        
        [DataMember]
        public string FactName
        {
            get { return _factname; }
            set { _factname = value; }
        }

        [DataMember]
        public List<Graph> Graphs
        {
            get { return _graphs; }
            set { _graphs = value; }
        }

        /// <summary>
        /// No Name is given on DataMember, so the lowercase property name "details" becomes the
        /// serialized element name.
        /// </summary>
        [DataMember]
        public List<Details> details
        {
            get { return _details; }
            set { _details = value; }
        }
    }

    /// <summary>
    /// Serializable is applied as well as DataContract, so serializers that use that attribute,
    /// such as BinaryFormatter, can also process this class, and they work on its fields rather
    /// than its properties.
    /// </summary>
    [DataContract]
    [Serializable()]
    public class Graph
    {
        public Graph()
        {
        }
        private string _graphName;
        
        [DataMember]
        public string GraphName
        {
            get { return _graphName; }
            set { _graphName = value; }
        }

        [DataMember]
        public string GraphType
        {
            get { return _graphType; }
            set { _graphType = value; }
        }

        private string _graphType;

        /// <summary>
        /// Public fields marked as DataMember are serialized under their underscored names, and
        /// they stay null until a caller assigns them.
        /// </summary>
        [DataMember]
        public string[] _xlabelList = null;   //cannot be readonly.. will throw error

        [DataMember]
        public string[] _ylabelList = null;

        /// <summary>
        /// Each array is set on its own, and nothing in this class keeps the values array the same
        /// length as either label array.
        /// </summary>
        [DataMember]
        public float[] _yvaluesList = null;
    }
}
