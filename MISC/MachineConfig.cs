namespace MISC
{
    /// <summary>
    /// Machine configuration: the machine type numbers stored in DAT.A.Maschine.Maschinentyp.
    /// The numbers are those LadeMaschinenBild picks the machine picture by; each name is tied
    /// to its number through the picture the setup assistant shows for the same machine
    /// (KOSY type and size) and the element name SaveMachinetype writes for it.
    /// </summary>
    public class MachineConfig
    {
        public enum MachineType
        {
            L0232LP = 2,                  // KOSY2 A1 massiv
            L0303LP = 3,                  // KOSY2 A3
            L0303HP_V1 = 4,               // KOSY2 A3 massiv
            L0303HP_V2 = 5,               // KOSY2 A3 lang massiv
            M0404LP = 6,                  // KOSY2 A4
            M0404HP = 7,                  // KOSY2 A4 massiv
            M0505LP = 8,                  // KOSY2 A5
            M0101Portal = 9,              // KOSY3 A1 Portal
            MPXYZ = 10,                   // KOSY3 A3
            M3535MP = 11,                 // KOSY3 A3 breit
            M4040MP = 12,                 // KOSY3 A4
            M5555LoCo = 13,               // KOSY3 A5 Low-Cost
            M5540MP = 14,                 // KOSY3 A5
            M0101Portalemc = 15,          // KOSY3 Portal A1 emc
            KERF3_PORTAL1500 = 16,        // KOSY3 Portal 300
            KERF3_PORTAL2500 = 17,        // KOSY3 Portal 600
            KERF3_PORTAL3500 = 18,        // KOSY3 Portal 900
            KERF3_PORTAL4500 = 19,        // KOSY3 Portal 1200
            KERF2_PORTAL2011 = 20,        // KOSY2 Portal A1
            KERF2_PORTAL2011EMC = 21,     // KOSY2 Portal A1 emc
            KERF2_PORTAL1500 = 22,        // KOSY2 Portal 300
            KERF2_PORTAL2500 = 23,        // KOSY2 Portal 600
            KERF2_PORTAL3500 = 24,        // KOSY2 Portal 900
            KERF2_PORTAL4500 = 25,        // KOSY2 Portal 1200
            M0101Custom = 26,             // KOSY2 custom
            MPXYZCustom = 27,             // KOSY3 custom
            M0101PortalCustom = 28,       // KOSY2 Portal custom
            M0101PortalemcCustom = 29,    // KOSY3 Portal custom
            // Controllers without a machine of their own: no picture and no other place names
            // a number for them, so they take a range of their own.
            MaxSteuerungIF3 = 101,
            MaxSteuerungIF4 = 102,
            MaxSteuerungIF5 = 103,
            MaxSteuerungIF6 = 104,
            DtM_CPx100 = 401,
            DtM_CPF300 = 402,
            MP35LoCo = 601,               // KOSY3 A3 with U axis
            M4040MP_U = 602,              // KOSY3 A4 with U axis (picture of M4040MP)
            OEM_Fraesmaschine = 2000,     // milling machine of OEM 9 (IFH: 2000 for a table)
            OEM_Steuerungsmaschine1_Fraese = 2001,
            OEM_Steuerungsmaschine2_Fraese = 2002,
            OEM_Steuerungsmaschine1_MF70 = 2003,
            M20FB5LP = 2004,
            OEM_Drehmaschine = 3000,      // lathe of OEM 9 (IFH: 3000 for a lathe)
            OEM_Steuerungsmaschine1_Drehmaschine = 3001,
            OEM_Steuerungsmaschine2_Drehmaschine = 3002,
            KOSYprinzip = 4000,
            KOSYprinzipMill = 4001,
            KOSYprinzipPrint = 4002,
            KOSYprinzipScan = 4003,
            KOSY4A3 = 4100,
            KOSY4A4 = 4101,
            KOSYHE = 4200,
        }
    }
}
