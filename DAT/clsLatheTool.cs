/*
 * Holds the data of one lathe tool as plain serializable objects: LatheTool carries identity and
 * status values and owns one LatheToolGeo with its geometry numbers. Neither class computes or
 * checks anything. Every property reads or writes its public backing field directly, so callers
 * may use either and see the same value. No call order is required, since both constructors leave
 * every value set.
 */
using System;

namespace DAT
{
    #region LatheToolGeo
    /// <summary>
    /// [Serializable] lets runtime serialization store the object by its fields, so the public
    /// underscore fields below make up the stored state.
    /// </summary>
    [Serializable]
    public class LatheToolGeo
    {
        #region private

        /// <summary>
        /// The backing fields are public despite the region name, so writing _Angle1 and writing
        /// Angle1 change the same storage. No value is range-checked, so any double, including a
        /// negative one or NaN, is kept.
        /// </summary>
        public double _Angle1;
        public double _Angle2;
        public double _Angle3;
        public double _Angle4;

        public double _Length1;
        public double _Length2;
        public double _Length3;
        public double _Length4;

        public double _Orientation;

        public double _FreeAngle;

        public double _CutAngle;

        public double _Height;

        public double _Radius;

        /// <summary>
        /// _Drill is the only integer geometry value, and like the doubles it starts at 0.
        /// </summary>
        public int _Drill;
        #endregion



        /// <summary>
        /// Angle1
        /// </summary>
        public double Angle1
        {
            get { return _Angle1; }
            set { _Angle1 = value; }
        }

        /// <summary>
        /// Angle2
        /// </summary>
        public double Angle2
        {
            get { return _Angle2; }
            set { _Angle2 = value; }
        }

        /// <summary>
        /// Angle3
        /// </summary>
        public double Angle3
        {
            get { return _Angle3; }
            set { _Angle3 = value; }
        }

        /// <summary>
        /// Angle4
        /// </summary>
        public double Angle4
        {
            get { return _Angle4; }
            set { _Angle4 = value; }
        }


        /// <summary>
        /// Length1
        /// </summary>
        public double Length1
        {
            get { return _Length1; }
            set { _Length1 = value; }
        }

        /// <summary>
        /// Length2
        /// </summary>
        public double Length2
        {
            get { return _Length2; }
            set { _Length2 = value; }
        }

        /// <summary>
        /// Length3
        /// </summary>
        public double Length3
        {
            get { return _Length3; }
            set { _Length3 = value; }
        }

        /// <summary>
        /// Orientation
        /// </summary>
        public double Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }

        /// <summary>
        /// Length4
        /// </summary>
        public double Length4
        {
            get { return _Length4; }
            set { _Length4 = value; }
        }


        /// <summary>
        /// FreeAngle
        /// </summary>
        public double FreeAngle
        {
            get { return _FreeAngle; }
            set { _FreeAngle = value; }
        }

        /// <summary>
        /// CutAngle
        /// </summary>
        public double CutAngle
        {
            get { return _CutAngle; }
            set { _CutAngle = value; }
        }

        

        /// <summary>
        /// Height
        /// </summary>
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        /// <summary>
        /// Radius
        /// </summary>
        public double Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }

        /// <summary>
        /// Drill
        /// </summary>
        public int Drill
        {
            get { return _Drill; }
            set { _Drill = value; }
        }

        /// <summary>
        /// The constructor sets nothing, so a new geometry has every angle and length, Orientation,
        /// FreeAngle, CutAngle, Height and Radius at 0.0, and Drill at 0.
        /// </summary>
        public LatheToolGeo()
        {
           
        }
    }
    #endregion LatheToolGeo

    #region LatheTool
    [Serializable]
    public class LatheTool
    {
        public int _Index;
        public double _UPos;
        public bool _Load;
        public bool _Measure;
        public string _Name;
        public string _FileName;
        
        /// <summary>
        /// The field initializer creates the geometry, so each LatheTool owns its own LatheToolGeo,
        /// which stays non-null unless a caller assigns null. Assigning another tool's object here
        /// makes both tools share one geometry.
        /// </summary>
        public LatheToolGeo myLatheToolGeo = new LatheToolGeo();

        #region public


        /// <summary>
        /// Sets the same values the field defaults would give, except that _Name and _FileName
        /// become empty strings rather than null, so string handling on a fresh tool does not meet
        /// null.
        /// </summary>
        public LatheTool()
        {
            _Index = 0;
            _UPos = 0;
            _Load = false;
            _Measure = false;
            _Name = "";
            _FileName = "";
        }

        /// <summary>
        /// Index
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        /// <summary>
        /// UPos
        /// </summary>
        public double UPos
        {
            get { return _UPos; }
            set { _UPos = value; }
        }

        /// <summary>
        /// werkzeug wurde geladen
        /// </summary>
        public bool Load
        {
            // Load and Measure are plain flags, and setting them starts no action in this class.
            get { return _Load; }
            set { _Load = value; }
        }

        /// <summary>
        /// Werkzeug wird vermessen
        /// </summary>
        public bool Measure
        {
            get { return _Measure; }
            set { _Measure = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }


        /// <summary>
        /// FileName
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        #endregion
    }
    #endregion
}
