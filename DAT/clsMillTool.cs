/*
 * Describes a milling tool for serialization. MillToolGeo holds its shape values and three nested
 * enums that name the numbers its integer type fields can take, and MillToolTechno holds one set
 * of cutting values. MillTool ties one geometry to six separate cutting sets plus identity and
 * status values. Both value classes set defaults in their constructors, so a fresh tool needs no
 * further setup. Properties only pass values through to fields and never validate, convert or
 * relate one value to another, so consistency between, say, Durchmesser and Schaftdurchmesser is
 * left to callers.
 */
using System;

namespace DAT
{
    #region MillToolGeo
    /// <summary>
    /// Its fields are private, so runtime serialization still stores them while callers reach them
    /// only through the properties below.
    /// </summary>
    [Serializable]
    public class MillToolGeo
    {
        #region private
        
        /// <summary>
        /// Fraesertyp
        /// </summary>
        private int _Fraesertyp;
        /// <summary>
        /// Schaftart
        /// </summary>
        private int _Schaftart;
        /// <summary>
        /// EckradiusTyp
        /// </summary>
        private int _EckradiusTyp;

        /// <summary>
        /// Schaftdurchmesser
        /// </summary>
        private double _Schaftdurchmesser;
        /// <summary>
        /// Durchmesser
        /// </summary>
        private double _Durchmesser;

        /// <summary>
        /// Gesamtlänge
        /// Spitze bis Werkzeugaufnahme
        /// </summary>
        private double _Gesamtlaenge;
        /// <summary>
        /// Schaftlänge
        /// </summary>
        private double _Schaftlaenge;
        /// <summary>
        /// Schulterlänge
        /// </summary>
        private double _Schulterlaenge;
        /// <summary>
        /// Achsellänge
        /// kurze Eingriffslänge
        /// </summary>
        private double _Achsellaenge;
        /// <summary>
        /// Schneidelänge
        /// lange Eingriffslänge
        /// </summary>
        private double _Schneidenlaenge;
        /// <summary>
        /// EckRadius
        /// </summary>
        private double _Eckradius;

        /// <summary>
        /// DurchmesserBasis
        /// </summary>
        private double _AeussererDurchmesser;


        /// <summary>
        /// Kegelwinkel
        /// </summary>
        private double _Kegelwinkel;
        
        /// <summary>
        /// FasenlaengeSchaft
        /// </summary>
        private double _FasenlaengeSchaft;

        /// <summary>
        /// Flachbereichdurchmesser
        /// </summary>
        private double _Flachbereichdurchmesser;
        
        /// <summary>
        /// MaxDurchmesser
        /// </summary>
        private double _MaxDurchmesser;
        /// <summary>
        /// ObererDurchmesser
        /// </summary>
        private double _ObererDurchmesser;




        /// <summary>
        /// Profilradius
        /// </summary>
        private double _Profilradius;

        /// <summary>
        /// Strinseitenradius
        /// </summary>
        private double _Stirnseitenradius;


        /// <summary>
        /// Spitzenwinkel
        /// </summary>
        private double _Spitzenwinkel;
        #endregion 

        #region public

        /// <summary>
        /// Members take implicit values from 0: Schaftfraeser is 0, Konusfraeser 5, Bohrer 10 and
        /// Gewindefraeser 11. Fraesertyp stores the int, so callers cast between the two.
        /// Reordering these members would make stored numbers name other types.
        /// </summary>
        public enum FraesertypenEnum
        {
            Schaftfraeser,
            Vollradienfraeser,
            Radienfraeser,
            Kugelfraeser,
            TNutenfraeser,

            Konusfraeser,
            Schwalbenschwanzfraeser,
            Fasenfraeser,
            Tonnenfraeser,
            Linsenfraeser,

            Bohrer,
            Gewindefraeser
            
        }

        /// <summary>
        /// Flach is 0, Gerundet 1 and Kugel 2, matching the int kept in EckradiusTyp.
        /// </summary>
        public enum EckradiusTypEnum
        {
            Flach,
            Gerundet,
            Kugel
        }

        /// <summary>
        /// Zylindrisch is 0 and ZylinderKonus 1, the values meant for Schaftart.
        /// </summary>
        public enum SchaftartEnum
        {
            Zylindrisch,
            ZylinderKonus
        }

        /// <summary>
        /// Only seven fields get defaults: Durchmesser and Schaftdurchmesser 3, Gesamtlaenge 40,
        /// Schaftlaenge, Achsellaenge and Schneidenlaenge 10, and _FasenlaengeSchaft 1.5. The three
        /// type ints stay 0, which maps to Schaftfraeser, Zylindrisch and Flach, and every other
        /// double starts at 0.0.
        /// </summary>
        public MillToolGeo()
        {
            _Durchmesser = 3;
            _Schaftdurchmesser = 3;

            _Gesamtlaenge = 40;
            _Schaftlaenge = 10;
            _FasenlaengeSchaft = 1.5;
            _Achsellaenge = 10;
            _Schneidenlaenge = 10;
        }

        /// <summary>
        /// The setter accepts any int, so a value such as 12 or -1 is stored even though no
        /// FraesertypenEnum member has it, and casting it back gives an unnamed enum value.
        /// </summary>
        public int Fraesertyp
        {
            get { return _Fraesertyp; }
            set { _Fraesertyp = value; }
        }

        public int Schaftart
        {
            get { return _Schaftart; }
            set { _Schaftart = value; }
        }


        public int EckradiusTyp
        {
            get { return _EckradiusTyp; }
            set { _EckradiusTyp = value; }
        }


        public double Durchmesser
        {
            get { return _Durchmesser; }
            set { _Durchmesser = value; }
        }

        public double Schaftdurchmesser
        {
            get { return _Schaftdurchmesser; }
            set { _Schaftdurchmesser = value; }
            
        }
        
        public double Schaftlaenge
        {
            get { return _Schaftlaenge; }
            set { _Schaftlaenge = value; }
        }

        public double Gesamtlaenge
        {
            get { return _Gesamtlaenge; }
            set { _Gesamtlaenge = value; }
        }

        public double Schulterlaenge
        {
            get { return _Schulterlaenge; }
            set { _Schulterlaenge = value; }
        }

        public double Achsellaenge
        {
            get { return _Achsellaenge; }
            set { _Achsellaenge = value; }
        }

        public double Schneidenlaenge
        {
            get { return _Schneidenlaenge; }
            set { _Schneidenlaenge = value; }
        }

        public double Eckradius
        {
            get { return _Eckradius; }
            set { _Eckradius = value; }
        }

        public double AeussererDurchmesser
        {
            get { return _AeussererDurchmesser; }
            set { _AeussererDurchmesser = value; }
        }

        public double Kegelwinkel
        {
            get { return _Kegelwinkel; }
            set { _Kegelwinkel = value; }
        }

        public double Flachbereichdurchmesser
        {
            get { return _Flachbereichdurchmesser; }
            set { _Flachbereichdurchmesser = value; }
        }

        public double MaxDurchmesser
        {
            get { return _MaxDurchmesser; }
            set { _MaxDurchmesser = value; }
        }

        public double ObererDurchmesser
        {
            get { return _ObererDurchmesser; }
            set { _ObererDurchmesser = value; }
        }

        public double Profilradius
        {
            get { return _Profilradius; }
            set { _Profilradius = value; }
        }

        /// <summary>
        /// Strinseitenradius reads and writes _Stirnseitenradius; the property and field names
        /// differ only in spelling.
        /// </summary>
        public double Strinseitenradius
        {
            get { return _Stirnseitenradius; }
            set { _Stirnseitenradius = value; }
        }

        public double Spitzenwinkel
        {
            get { return _Spitzenwinkel; }
            set { _Spitzenwinkel = value; }
        }
        #endregion
    }
#endregion

    #region MillToolTechnoz
    /// <summary>
    /// Holds one set of cutting values. MillTool keeps six of these, one for each combination of
    /// Schrupp or Schlicht with Weich, Mittel or Hart.
    /// </summary>
    [Serializable]
    public class MillToolTechno
    {

        #region private
        /// <summary>
        /// Vorschub
        /// </summary>
        private float _Vorschub;

        /// <summary>
        /// Vorschub in Z Richtung
        /// </summary>
        private float _VorschubZ;

        /// <summary>
        /// Zustellung
        /// </summary>
        private double _Zustellung;

        /// <summary>
        /// Spindeldrehzahl
        /// </summary>
        private int _Spindeldrehzahl;

        #endregion


        #region public

        /// <summary>
        /// Every instance starts with Vorschub 10, VorschubZ 5, Zustellung 1 and Spindeldrehzahl
        /// 3000, so all six sets in a new MillTool begin identical.
        /// </summary>
        public MillToolTechno()
        {
            _Vorschub = 10; 
            _VorschubZ = 5;
            _Zustellung = 1;
            _Spindeldrehzahl = 3000;
        }

        /// <summary>
        /// Vorschub
        /// </summary>
        public float Vorschub
        {
            // Vorschub and VorschubZ are float while Zustellung is double. Assigning a double here
            // therefore needs an explicit cast and keeps only about seven significant digits.
            get { return _Vorschub; }
            set { _Vorschub = value; }
        }

        /// <summary>
        /// Vorschub in Z Richtung
        /// </summary>
        public float VorschubZ
        {
            get { return _VorschubZ; }
            set { _VorschubZ = value; }
        }


        /// <summary>
        /// Zustellung
        /// </summary>
        public double Zustellung
        {
            get { return _Zustellung; }
            set { _Zustellung = value; }
        }

        /// <summary>
        /// Spindeldrehzahl is an int, so fractional speeds cannot be stored, and like the other
        /// values it is not checked for zero or negative input.
        /// </summary>
        public int Spindeldrehzahl
        {
            get { return _Spindeldrehzahl; }
            set { _Spindeldrehzahl=value; }
        }
        #endregion

        #endregion
    }

   
    #region MillTool
    /// <summary>
    /// Repeats LatheTool's identity and status fields and pairs them with mill geometry and six
    /// technology sets.
    /// </summary>
    [Serializable]
    public class MillTool
    {
        public int _Index;
        public double _UPos;
        public bool _Load;
        public bool _Measure;
        public string _Name;
        public string _FileName;        

        /// <summary>
        /// Each field initializer builds a separate object, so changing mySchruppWeich leaves the
        /// other five sets untouched. Assigning one instance to two fields would make them share
        /// values.
        /// </summary>
        public MillToolGeo myMillToolGeo = new MillToolGeo();
        public MillToolTechno mySchruppWeich = new MillToolTechno();
        public MillToolTechno mySchruppMittel = new MillToolTechno();
        public MillToolTechno mySchruppHart = new MillToolTechno();
        public MillToolTechno mySchlichtWeich = new MillToolTechno();
        public MillToolTechno mySchlichtMittel = new MillToolTechno();
        public MillToolTechno mySchlichtHart = new MillToolTechno();

        #region public


        /// <summary>
        /// As in LatheTool, the strings start empty rather than null, and the index and position
        /// start at 0.
        /// </summary>
        public MillTool()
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
