using System;

namespace nccad
{
    internal delegate void MeldungAnHmiCallback(int Art);

    // Kommunikationsleitungen
    public enum IFtype
    {
        /// <summary>
        /// 0 is the enum default, so an unset or unread value shows as unbekannt.
        /// </summary>
        unbekannt = 0,    // IF-Typ ist unbekannt
        IF5M64= 1,        // IF5M64 bzw. IF5M64
        IF5M128 = 2,      // IF5M128
        IF6 = 3,          // IF6
        IF4older = 4      // IF4 oder älter
    };

    // BAE-Steuerung siehe auch CS2BAE
    // NICHT ÄNDERN
    public enum BAEtype : int
    {
        /// <summary>
        /// The numbers are fixed because they are mapped outside this enum. New types need new
        /// numbers, never reused ones.
        /// </summary>
        unbekannt = 0,
        Cachse = 1,
        HPC = 2,
        UniFraesMot = 3,
        Relais6 = 4, //HSF-STW-Steuerung mith 6 Relais
        Osada = 5,  // für 4 achsige Steuerungen,
        SFS = 6, // BAE für Phase1-Steuerung
        DSS = 7, // BAE-Steuerung
        custom = 8 // BAE für angepasste BAE-Steuerung
    };

    // HSF-Achssteuerungen, siehe auch KOSYindex in CS2KOSY
    // Nicht ändern
    public enum KOSYtype : int
    {
        /// <summary>
        /// 0 stays unbekannt so that a default value never selects a real axis controller.
        /// </summary>
        unbekannt = 0,
        Kosy1 = 1,   // veraltet seit V2.14 (08-2008) // Kosy1
        Kosy2 = 2,   // Kosy von V2.14 (08-2008) bis V2.19 (01-2010) // Sichtschema, Final-Version
        Kosy3 = 3,   // Kosy "New-Generation" (seit 01-2012) // 28.08.2013: Bewegungsfreigabe (BFG) eingebaut    
        Kosy3LowCost= 4, // Gleiche Elektronik, andere Soft- und Firmware, Flagge G
        MCS= 5,
    };

    // NICHT ÄNDERN, diese Zahlen werden aber wohl ins INI gespeichert
    public enum SIZEtype : int
    {
        /// <summary>
        /// The numbers are persisted, so changing one would reinterpret stored sizes. New sizes
        /// must take new numbers.
        /// </summary>
        unbekannt = 0,

        A5 = 1,
        A5long = 2,
        A4 = 3,
        A4massiv = 4,
        A3 = 5,
        A3massiv = 6,
        A3long = 7,
        A1emc = 8,
        A1massiv = 9,
        A1portal = 10,

        Portal300 = 11,   // Masse ab K5-Kopie 08.03.13
        Portal600 = 12,   // Masse ab K5-Kopie 08.03.13
        Portal900 = 13,   // Masse ab K5-Kopie 08.03.13
        Portal1200 = 14,  // Masse ab K5-Kopie 08.03.13
        PortalCustom = 15,// Masse ab K5-Kopie 08.03.13

        custom = 16

    };

    public enum UAxisType
    {
        /// <summary>
        /// other is 0, so an unset value means neither XYZ nor XYZU.
        /// </summary>
        other = 0,
        XYZ = 1,
        XYZU = 2
    };

}
