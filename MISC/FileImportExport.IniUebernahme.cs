/*
 * Copies the settings loaded from the ini file, held in the Init fields of the shared DAT.A
 * object, into the working fields that the rest of the program reads. All of this happens in one
 * static method. Along the way it enforces a few rules and derives some values: it picks at most
 * one tool correction mode, limits the BAE index and clamps the BAE voltages, turns off the C axis
 * for BAE 3 to 5, and works out the reference position, step limits and print zoom. Some Init
 * fields are rewritten as well, so afterwards the Init side and the working side agree on those
 * corrected values. The order of steps matters. IndexBAE must be settled before the active BAE set
 * is picked and before the C axis is gated. The axis factors must be copied before the step counts
 * are divided from them.
 */
using System;
using System.Windows.Forms;
using ResNccad.Properties ;
using DAT;
using ResNccad;

namespace MISC
{
    public partial class FileImportExport
    {

        /// <summary>
        /// Takes no arguments and returns nothing; all input and output goes through DAT.A.
        /// Exceptions from the BAE clamping and the address copy are caught and shown in a message
        /// box, and the method carries on. Any other exception, such as a bad index into RefListe,
        /// BaeValues or ToolsPos, leaves the method part way through.
        /// </summary>
        public static void UebernahmeIniWerte()
        {
            // Shared counter for the three loops below (tool slots 1 to 20, BAE slots 3 to 5,
            // address slots 0 to 14).
            int i;

            // When this flag is set, the drilling, turning and milling tool paths are all
            // overwritten with the single common tool path. The chained assignment evaluates right
            // to left, so pWERKZEUGE is the only value read.
            if (DAT.A.InitPfade.UseIndividualPathes)
            {
                DAT.A.InitPfade.pWERKZEUGE_DRUCKEN = DAT.A.InitPfade.pWERKZEUGE_DREHEN = DAT.A.InitPfade.pWERKZEUGE_FRAESEN = DAT.A.InitPfade.pWERKZEUGE;
            }

            // Paths are taken from the ini set in every case except one: a portable version with
            // StartupVersion 2. In that one combination the current Pfade stay as they are.
            if (!DAT.A.DevFlagPortableVersion || DAT.A.CustSet.StartupVersion != 2)
                DAT.A.Pfade = DAT.A.InitPfade;

            // From here on most lines copy an Init value to its working counterpart one to one;
            // only the blocks with conditions, loops or arithmetic change values on the way.
            DAT.A.S3D_ScanSpeed = DAT.A.S3D_InitScanSpeed;

            DAT.A.SonderFormat = DAT.A.SonderFormatInit;
            DAT.A.YTischTyp = DAT.A.YTischTypInit;
            DAT.A.ZTischTyp = DAT.A.ZTischTypInit;

            // The PosMax values are assigned here and again after the C axis calculation further
            // down, so whatever that call leaves in them is replaced before the step limits are
            // derived.
            DAT.A.PosMaxX = DAT.A.PosMaxXInit;
            DAT.A.PosMaxY = DAT.A.PosMaxYInit;
            DAT.A.PosMaxZ = DAT.A.PosMaxZInit;

            DAT.A.PosMaxU = DAT.A.PosMaxUInit;
            DAT.A.PosMaxC = DAT.A.PosMaxCInit;
            DAT.A.PosMaxA = DAT.A.PosMaxAInit;
            DAT.A.PosMaxB = DAT.A.PosMaxBInit;
            DAT.A.PosMaxW = DAT.A.PosMaxWInit;
            DAT.A.PosMaxV = DAT.A.PosMaxVInit;

            DAT.A.KosyRampe = DAT.A.InitKosyRampe;
            DAT.A.URampe = DAT.A.InitURampe;
            DAT.A.KosyRampeStart = DAT.A.InitKosyRampeStart;
            DAT.A.URampeStart = DAT.A.InitURampeStart;
            DAT.A.ZRampe = DAT.A.InitZRampe;
            DAT.A.ZRampeStart = DAT.A.InitZRampeStart;

            DAT.A.VG00Max1Achs = DAT.A.InitVG00Max1Achs;
            DAT.A.VG00Max2Achs = DAT.A.InitVG00Max2Achs;
            DAT.A.VG00Max3Achs = DAT.A.InitVG00Max3Achs;
            DAT.A.VG00Max4Achs = DAT.A.InitVG00Max4Achs;

            DAT.A.VG01Max1Achs = DAT.A.InitVG01Max1Achs;
            DAT.A.VG01Max2Achs = DAT.A.InitVG01Max2Achs;
            DAT.A.VG01Max3Achs = DAT.A.InitVG01Max3Achs;
            DAT.A.VG01Max4Achs = DAT.A.InitVG01Max4Achs;

            DAT.A.VGKreisMax = DAT.A.InitVGKreisMax;

            DAT.A.VGDrehenMaxU = DAT.A.InitVGDrehenMaxU;
            DAT.A.VGDrehenMaxServoU = DAT.A.InitVGDrehenMaxServoU;

            // The axis factors are the divisors of the step-limit and step-position calculation
            // near the end, so they must be in place before that point.
            DAT.A.AchsFaktorX = DAT.A.InitAchsFaktorX;
            DAT.A.AchsFaktorY = DAT.A.InitAchsFaktorY;
            DAT.A.AchsFaktorZ = DAT.A.InitAchsFaktorZ;

            DAT.A.AchsFaktorU = DAT.A.InitAchsFaktorU;
            DAT.A.AchsFaktorUExt = DAT.A.InitAchsFaktorUExt;
            DAT.A.AchsFaktorA = DAT.A.InitAchsFaktorA;
            DAT.A.AchsFaktorB = DAT.A.InitAchsFaktorB;
            DAT.A.AchsFaktorW = DAT.A.InitAchsFaktorW;
            DAT.A.AchsFaktorV = DAT.A.InitAchsFaktorV;


            DAT.A.CheckWZL = DAT.A.InitCheckWZL;

            DAT.A.CheckUAchse = DAT.A.InitCheckUAchse;
            DAT.A.CheckWzWechsel = DAT.A.InitCheckWzWechsel;

            // Priority order: extended correction beats simple correction, which beats none.
            // Afterwards at most one of CheckWzKorrErw_aktiv and CheckWzKorrEinf_aktiv is true,
            // and the matching Init flags are forced to agree. Example: an ini with both modes on
            // gives extended mode, and InitCheckWzKorrEinf_aktiv is cleared, so the tool-table
            // copy below is skipped.
            if (DAT.A.InitCheckWzKorrErw_aktiv)
            {                                           // Prio 1: erweiterte Werkzeugkorrekturen
                // The Merk flags record which correction mode was chosen; in each branch exactly
                // the chosen one is set true.
                DAT.A.InitCheckWzKorrErw_Merk = true;
                DAT.A.CheckWzKorrErw_aktiv = DAT.A.InitCheckWzKorrErw_aktiv;
                DAT.A.InitCheckWzKorrEinf_Merk = false;     // hier immer false schreiben da sonst eine ungewollte transformation stattfindet
                DAT.A.InitCheckWzKorrEinf_aktiv = false;    // hier immer false schreiben da sonst eine ungewollte transformation stattfindet
                DAT.A.CheckWzKorrEinf_aktiv = false;        // hier immer false schreiben da sonst eine ungewollte transformation stattfindet

            }
            else if (DAT.A.InitCheckWzKorrEinf_aktiv)
            {                                               // Prio 2: einfache Werkzeugkorrekturen
                DAT.A.InitCheckWzKorrEinf_Merk = true;
                DAT.A.CheckWzKorrEinf_aktiv = DAT.A.InitCheckWzKorrEinf_aktiv;
                DAT.A.InitCheckWzKorrErw_Merk = false;      // hier immer false schreiben da sonst eine ungewollte transformation stattfindet
                DAT.A.InitCheckWzKorrErw_aktiv = false;     // hier immer false schreiben da sonst eine ungewollte transformation stattfindet
                DAT.A.CheckWzKorrErw_aktiv = false;         // hier immer false schreiben da sonst eine ungewollte transformation stattfindet
            }
            else
            {                                               // Prio 3: keine Werkzeugkorrekturen
                DAT.A.InitCheckWzKorrEinf_Merk = false;
                DAT.A.InitCheckWzKorrErw_Merk = false;
                DAT.A.InitCheckWzKorrEinf_aktiv = false;
                DAT.A.CheckWzKorrEinf_aktiv = false;
                DAT.A.InitCheckWzKorrErw_aktiv = false;
                DAT.A.CheckWzKorrErw_aktiv = false;
            }

            // Only in simple correction mode are tool slots 1 to 20 of ToolsPos replaced by name,
            // length and size from ToolsPosEinfach. Slot 0 and any slot above 20 keep their
            // values, so both arrays need at least 21 entries.
            if (DAT.A.InitCheckWzKorrEinf_aktiv)
            {
                for (i = 1; i <= 20; i++)
                {
                    DAT.A.ToolsPos[i].Name = DAT.A.ToolsPosEinfach[i].Name;
                    DAT.A.ToolsPos[i].Length = DAT.A.ToolsPosEinfach[i].Length;
                    DAT.A.ToolsPos[i].Size = DAT.A.ToolsPosEinfach[i].Size;
                }
            }

            DAT.A.intKosyCOM = DAT.A.intKosyCOMInit;

            DAT.A.BremsFaktor = DAT.A.BremsFaktorInit;
            DAT.A.BremsZFaktor = DAT.A.BremsZFaktorInit;
            DAT.A.BremsUFaktor = DAT.A.BremsUFaktorInit;
            DAT.A.BremsXFaktor = DAT.A.BremsXFaktorInit;
            DAT.A.BremsYFaktor = DAT.A.BremsYFaktorInit;

            DAT.A.UseVGZActive = DAT.A.InitUseVGZActive;
            DAT.A.KorrFaktorCursorBetriebX = DAT.A.InitKorrFaktorCursorBetriebX;
            DAT.A.KorrFaktorCursorBetriebY = DAT.A.InitKorrFaktorCursorBetriebY;
            DAT.A.KorrFaktorCursorBetriebZ = DAT.A.InitKorrFaktorCursorBetriebZ;
            DAT.A.BremsWFaktor = DAT.A.BremsWFaktorInit;
            DAT.A.BremsVFaktor = DAT.A.BremsVFaktorInit;


            DAT.A.CheckCAchse = DAT.A.InitCheckCAchse;
            DAT.A.TechPrintOk = DAT.A.InitTechPrintOk;
            DAT.A.PrintingFlags= DAT.A.InitPrintingFlags ;

            DAT.A.AutoHomeLaufAn = DAT.A.InitAutoHomeLaufAn;

            DAT.A.CheckRegeln = DAT.A.InitCheckRegeln;

            DAT.A.IsDrehBank = DAT.A.InitIsDrehBank;
            DAT.A.EndSwitchDir = DAT.A.InitEndSwitchDir;

            DAT.A.DxfInchFlag = DAT.A.InitDxfInchFlag;
            DAT.A.HpglInchFlag = DAT.A.InitHpglInchFlag;
            DAT.A.DxfInType = DAT.A.InitDxfInType;

            // Steigung is reset to 1 on every call and does not come from the ini values.
            DAT.A.Steigung = 1;

            // RefListe entry 1 is the base reference. For any other active index, that entry is
            // added on top as an offset. Example: RefListe[1].X = 100, RefListe[3].X = 25 and
            // intAktRefPunkt = 3 give PosRefX = 125. For index 1 the base is used alone rather
            // than added to itself.
            if (DAT.A.intAktRefPunkt == 1)
            {
                DAT.A.PosRefX = DAT.A.RefListe[1].X;
                DAT.A.PosRefY = DAT.A.RefListe[1].Y;
                DAT.A.PosRefZ = DAT.A.RefListe[1].Z;

                DAT.A.PosRefU = DAT.A.RefListe[1].U;
                DAT.A.PosRefC = DAT.A.RefListe[1].C;
                DAT.A.PosRefA = DAT.A.RefListe[1].A;
                DAT.A.PosRefB = DAT.A.RefListe[1].B;
                DAT.A.PosRefV = DAT.A.RefListe[1].V;
                DAT.A.PosRefW = DAT.A.RefListe[1].W;
            }
            else
            {
                DAT.A.PosRefX = DAT.A.RefListe[1].X + DAT.A.RefListe[DAT.A.intAktRefPunkt].X;
                DAT.A.PosRefY = DAT.A.RefListe[1].Y + DAT.A.RefListe[DAT.A.intAktRefPunkt].Y;
                DAT.A.PosRefZ = DAT.A.RefListe[1].Z + DAT.A.RefListe[DAT.A.intAktRefPunkt].Z;
                DAT.A.PosRefU = DAT.A.RefListe[1].U + DAT.A.RefListe[DAT.A.intAktRefPunkt].U;
                DAT.A.PosRefC = DAT.A.RefListe[1].C + DAT.A.RefListe[DAT.A.intAktRefPunkt].C;
                DAT.A.PosRefA = DAT.A.RefListe[1].A + DAT.A.RefListe[DAT.A.intAktRefPunkt].A;
                DAT.A.PosRefB = DAT.A.RefListe[1].B + DAT.A.RefListe[DAT.A.intAktRefPunkt].B;
                DAT.A.PosRefV = DAT.A.RefListe[1].V + DAT.A.RefListe[DAT.A.intAktRefPunkt].V;
                DAT.A.PosRefW = DAT.A.RefListe[1].W + DAT.A.RefListe[DAT.A.intAktRefPunkt].W;
            }

            DAT.A.PageMargin = DAT.A.InitPageMargin;
            DAT.A.ZaehlerStart = DAT.A.InitZaehlerStart;
            DAT.A.ZaehlerSchritt = DAT.A.InitZaehlerSchritt;

            DAT.A.CopyActive = DAT.A.InitCopyActive;
            DAT.A.AnzahlCopyX = DAT.A.InitAnzahlCopyX;
            DAT.A.AnzahlCopyY = DAT.A.InitAnzahlCopyY;

            DAT.A.XRefOffset = DAT.A.InitXRefOffset;
            DAT.A.YRefOffset = DAT.A.InitYRefOffset;

            DAT.A.Winkel45Min = DAT.A.InitWinkel45Min;
            DAT.A.Winkel45Max = DAT.A.InitWinkel45Max;
            DAT.A.Winkel45Faktor = DAT.A.InitWinkel45Faktor;
            DAT.A.Winkel45VG = DAT.A.InitWinkel45VG;
            DAT.A.WarteZeitRampe = DAT.A.InitWarteZeitRampe;
            DAT.A.WarteZeitRampeZ = DAT.A.InitWarteZeitRampeZ;

            // Each of the nine axes X, Y, Z, U, C, A, B, W and V gets its release distance and end
            // switch type from the ini values.
            DAT.A.MaxLoesewegX = DAT.A.InitMaxLoesewegX;
            DAT.A.EndschalterTypX = DAT.A.InitEndschalterTypX;
            DAT.A.MaxLoesewegY = DAT.A.InitMaxLoesewegY;
            DAT.A.EndschalterTypY = DAT.A.InitEndschalterTypY;
            DAT.A.MaxLoesewegZ = DAT.A.InitMaxLoesewegZ;
            DAT.A.EndschalterTypZ = DAT.A.InitEndschalterTypZ;
            DAT.A.MaxLoesewegU = DAT.A.InitMaxLoesewegU;
            DAT.A.EndschalterTypU = DAT.A.InitEndschalterTypU;
            DAT.A.MaxLoesewegC = DAT.A.InitMaxLoesewegC;
            DAT.A.EndschalterTypC = DAT.A.InitEndschalterTypC;
            DAT.A.MaxLoesewegA = DAT.A.InitMaxLoesewegA;
            DAT.A.EndschalterTypA = DAT.A.InitEndschalterTypA;
            DAT.A.MaxLoesewegB = DAT.A.InitMaxLoesewegB;
            DAT.A.EndschalterTypB = DAT.A.InitEndschalterTypB;
            DAT.A.MaxLoesewegW = DAT.A.InitMaxLoesewegW;
            DAT.A.EndschalterTypW = DAT.A.InitEndschalterTypW;
            DAT.A.MaxLoesewegV = DAT.A.InitMaxLoesewegV;
            DAT.A.EndschalterTypV = DAT.A.InitEndschalterTypV;

            DAT.A.SicherheitsabstandX = DAT.A.InitSicherheitsabstandX;
            DAT.A.SicherheitsabstandY = DAT.A.InitSicherheitsabstandY;
            DAT.A.SicherheitsabstandZ = DAT.A.InitSicherheitsabstandZ;
            DAT.A.SicherheitsabstandU = DAT.A.InitSicherheitsabstandU;
            DAT.A.SicherheitsabstandC = DAT.A.InitSicherheitsabstandC;
            DAT.A.SicherheitsabstandA = DAT.A.InitSicherheitsabstandA;
            DAT.A.SicherheitsabstandB = DAT.A.InitSicherheitsabstandB;
            DAT.A.SicherheitsabstandW = DAT.A.InitSicherheitsabstandW;
            DAT.A.SicherheitsabstandV = DAT.A.InitSicherheitsabstandV;

            // The minimum pulse length and output stage type are copied in pairs for the same nine
            // axes.
            DAT.A.MinimaleImpulslaengeX = DAT.A.InitMinimaleImpulslaengeX;
            DAT.A.EndstufeTypX = DAT.A.InitEndstufeTypX;
            DAT.A.MinimaleImpulslaengeY = DAT.A.InitMinimaleImpulslaengeY;
            DAT.A.EndstufeTypY = DAT.A.InitEndstufeTypY;
            DAT.A.MinimaleImpulslaengeZ = DAT.A.InitMinimaleImpulslaengeZ;
            DAT.A.EndstufeTypZ = DAT.A.InitEndstufeTypZ;
            DAT.A.MinimaleImpulslaengeU = DAT.A.InitMinimaleImpulslaengeU;
            DAT.A.EndstufeTypU = DAT.A.InitEndstufeTypU;
            DAT.A.MinimaleImpulslaengeC = DAT.A.InitMinimaleImpulslaengeC;
            DAT.A.EndstufeTypC = DAT.A.InitEndstufeTypC;
            DAT.A.MinimaleImpulslaengeA = DAT.A.InitMinimaleImpulslaengeA;
            DAT.A.EndstufeTypA = DAT.A.InitEndstufeTypA;
            DAT.A.MinimaleImpulslaengeB = DAT.A.InitMinimaleImpulslaengeB;
            DAT.A.EndstufeTypB = DAT.A.InitEndstufeTypB;
            DAT.A.MinimaleImpulslaengeW = DAT.A.InitMinimaleImpulslaengeW;
            DAT.A.EndstufeTypW = DAT.A.InitEndstufeTypW;
            DAT.A.MinimaleImpulslaengeV = DAT.A.InitMinimaleImpulslaengeV;
            DAT.A.EndstufeTypV = DAT.A.InitEndstufeTypV;

            DAT.A.UAxisAntriebsmotor = DAT.A.InitUAxisAntriebsmotor;
            DAT.A.UAxisMotor = DAT.A.InitUAxisMotor;
            DAT.A.UAxisSpindel = DAT.A.InitUAxisSpindel;
            DAT.A.SchritteProUmdrehungUAchsenMotor = DAT.A.InitSchritteProUmdrehungUAchsenMotor;

            // URampe gets the same value it already received with the other ramps above.
            DAT.A.URampe = DAT.A.InitURampe;
            DAT.A.ServoRampeNothaltUAxis = DAT.A.InitServoRampeNothaltUAxis;

            DAT.A.CheckRichtungHPU = DAT.A.InitCheckRichtungHPU;
            DAT.A.CheckNulldServoUEncoder = DAT.A.InitCheckNulldServoUEncoder;

            DAT.A.IndexBAE = DAT.A.InitIndexBAE;

            // On a lathe, BAE index 0 or 1 is moved to 2; every other index is left alone.
            if (DAT.A.IsDrehBank)
            {
                if ((DAT.A.IndexBAE == 0) || (DAT.A.IndexBAE == 1))
                {
                    DAT.A.IndexBAE = 2;
                }
            }

            // Index 9 is kept only when DevFlagAbtasten is set; otherwise it falls back to 2. Both
            // index checks must run before the active BAE set is picked and before the C axis is
            // gated on IndexBAE below.
            if (DAT.A.IndexBAE == 9)                          // Abtast
            {
                if (!DAT.A.DevFlagAbtasten)
                    DAT.A.IndexBAE = 2;
            }

            DAT.A.MakroManager = DAT.A.MakroManagerInit;

            // The limits are clamped in BaeValuesInit itself, so the corrected values also reach
            // the working copy made after this block. If an entry cannot be reached, the message
            // box reports it, the remaining clamps are skipped and the method continues.
            try
            {
                // BAE slots 3, 4, 5 and 10 (the user BAE) may not have a negative minimum voltage.
                // Any negative value is raised to 0, and zero or positive values are kept.
                for (i = 3; i <= 5; i++)                                // BAE 3,4 und 5 is Minimum immer bei Null
                {
                    if (DAT.A.BaeValuesInit[i].SpannungMin < 0.0)
                        DAT.A.BaeValuesInit[i].SpannungMin = 0.0f;
                }

                if (DAT.A.BaeValuesInit[10].SpannungMin < 0.0)          // User BAE
                    DAT.A.BaeValuesInit[10].SpannungMin = 0.0f;

                // A maximum that is zero or negative, or that lies above the default, is replaced
                // by the default maximum. Example: with a default of 10, an ini value of 12 or 0
                // becomes 10, while 5 is kept.
                for (i = 3; i <= 5; i++)                                // BAE 3,4 und 5 max nur bei dem Defaultwert
                {
                    if ((DAT.A.BaeValuesInit[i].SpannungMax <= 0.0) || (DAT.A.BaeValuesInit[i].SpannungMax > DAT.A.BaeValuesDefault[i].SpannungMax))
                        DAT.A.BaeValuesInit[i].SpannungMax = DAT.A.BaeValuesDefault[i].SpannungMax;
                }

                if ((DAT.A.BaeValuesInit[10].SpannungMax <= 0.0) || (DAT.A.BaeValuesInit[10].SpannungMax > DAT.A.BaeValuesDefault[10].SpannungMax))       // User BAE
                    DAT.A.BaeValuesInit[10].SpannungMax = DAT.A.BaeValuesDefault[10].SpannungMax;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Clone makes a new, shallow array, so putting new elements into BaeValues does not
            // change the elements of BaeValuesInit. The active set is then taken at the final
            // IndexBAE, and this indexing is not inside the try block above.
            DAT.A.BaeValues = (DAT.A.BAE_VALUES[])DAT.A.BaeValuesInit.Clone();
            DAT.A.BaeValuesActive = DAT.A.BaeValues[(DAT.A.IndexBAE)];
            DAT.A.S3D_PicExtension = DAT.A.S3D_InitPicExtension;
            DAT.A.OverrideAktiviert = DAT.A.InitOverrideAktiviert;
            DAT.A.OverrideProzent = DAT.A.InitOverrideProzent;
            DAT.A.OverrideFrequenzSprung = DAT.A.InitOverrideFrequenzSprung;
            DAT.A.OverridePwmAktiviert = DAT.A.InitOverridePwmAktiviert;
            DAT.A.OverridePwmProzent = DAT.A.InitOverridePwmProzent;

            // Hand wheel fine and coarse factors exist here for X, Y, Z, U, A, B and C; none are
            // copied for W or V.
            DAT.A.CheckHandrad = DAT.A.InitCheckHandrad;

            DAT.A.HandradFaktorFeinX = DAT.A.InitHandradFaktorFeinX;
            DAT.A.HandradFaktorGrobX = DAT.A.InitHandradFaktorGrobX;
            DAT.A.HandradFaktorFeinY = DAT.A.InitHandradFaktorFeinY;
            DAT.A.HandradFaktorGrobY = DAT.A.InitHandradFaktorGrobY;
            DAT.A.HandradFaktorFeinZ = DAT.A.InitHandradFaktorFeinZ;
            DAT.A.HandradFaktorGrobZ = DAT.A.InitHandradFaktorGrobZ;
            DAT.A.HandradFaktorFeinU = DAT.A.InitHandradFaktorFeinU;
            DAT.A.HandradFaktorGrobU = DAT.A.InitHandradFaktorGrobU;
            DAT.A.HandradFaktorFeinA = DAT.A.InitHandradFaktorFeinA;
            DAT.A.HandradFaktorGrobA = DAT.A.InitHandradFaktorGrobA;
            DAT.A.HandradFaktorFeinB = DAT.A.InitHandradFaktorFeinB;
            DAT.A.HandradFaktorGrobB = DAT.A.InitHandradFaktorGrobB;
            DAT.A.HandradFaktorFeinC = DAT.A.InitHandradFaktorFeinC;
            DAT.A.HandradFaktorGrobC = DAT.A.InitHandradFaktorGrobC;

            DAT.A.CheckRichtungX = DAT.A.InitCheckRichtungX;
            DAT.A.CheckRichtungY = DAT.A.InitCheckRichtungY;
            DAT.A.CheckRichtungZ = DAT.A.InitCheckRichtungZ;
            DAT.A.CheckRichtungU = DAT.A.InitCheckRichtungU;
            DAT.A.CheckRichtungA = DAT.A.InitCheckRichtungA;
            DAT.A.CheckRichtungB = DAT.A.InitCheckRichtungB;
            DAT.A.CheckRichtungC = DAT.A.InitCheckRichtungC;

            DAT.A.TypHandrad = DAT.A.InitTypHandrad;

            DAT.A.SecurityMode = DAT.A.InitSecurityMode;
            DAT.A.SecModeFlag = DAT.A.InitSecModeFlag;

            DAT.A.ReducedAxisSpeed = DAT.A.InitReducedAxisSpeed;
            DAT.A.ReducedUAxisSpeed = DAT.A.InitReducedUAxisSpeed;
            DAT.A.ReducedCAxisSpeed = DAT.A.InitReducedCAxisSpeed;
            DAT.A.ReducedCurrentLevelX = DAT.A.InitReducedCurrentLevelX;
            DAT.A.ReducedCurrentLevelY = DAT.A.InitReducedCurrentLevelY;
            DAT.A.ReducedCurrentLevelZ = DAT.A.InitReducedCurrentLevelZ;
            DAT.A.ReducedCurrentLevelU = DAT.A.InitReducedCurrentLevelU;
            DAT.A.ReducedCurrentLevelC = DAT.A.InitReducedCurrentLevelC;
            DAT.A.PauseBAE = DAT.A.InitPauseBAE;

            // The operating reference values are copied for all nine axes.
            DAT.A.VRefBetriebValueX = DAT.A.InitVRefBetriebValueX;
            DAT.A.VRefBetriebValueY = DAT.A.InitVRefBetriebValueY;
            DAT.A.VRefBetriebValueZ = DAT.A.InitVRefBetriebValueZ;
            DAT.A.VRefBetriebValueU = DAT.A.InitVRefBetriebValueU;
            DAT.A.VRefBetriebValueC = DAT.A.InitVRefBetriebValueC;
            DAT.A.VRefBetriebValueA = DAT.A.InitVRefBetriebValueA;
            DAT.A.VRefBetriebValueB = DAT.A.InitVRefBetriebValueB;
            DAT.A.VRefBetriebValueV = DAT.A.InitVRefBetriebValueV;
            DAT.A.VRefBetriebValueW = DAT.A.InitVRefBetriebValueW;

            DAT.A.ParallelXYZ = DAT.A.InitParallelXYZ;
            DAT.A.ParallelAddX = DAT.A.InitParallelAddX;
            DAT.A.ParallelAddY = DAT.A.InitParallelAddY;
            DAT.A.ParallelAddZ = DAT.A.InitParallelAddZ;

            // Address slots 0 to 14 are copied, fifteen in all. On an exception the message box
            // shows it, the copy stops at the failing slot, and the slots already copied keep
            // their new values.
            try
            {
                for (i = 0; i <= 14; i++)
                {
                    DAT.A.Adresse[i] = DAT.A.InitAdresse[i];
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            DAT.A.Belegungsart = DAT.A.InitBelegungsart;

            // The standard type is set from the OEM only when the ini left it at 0 and OEMmajNccad
            // is not 9. TableTop gives 2, STL-Imaging gives 3, and any other OEM keeps 0. The
            // result is written into InitStandardTyp, so the working value and the Init value
            // match.
            if (DAT.A.InitStandardTyp == 0 && DAT.A.OEMmajNccad != 9)    //  OEM testen, wenn es noch nicht gesetzt wurde 
            {
                if (DAT.A.OEMmajNccad == (int)elOEM.otTableTop)      //  TableTop
                {
                    DAT.A.InitStandardTyp = 2;
                }
                else if (DAT.A.OEMmajNccad == (int)elOEM.otSTLImaging)    //  STL-Imaging
                {
                    DAT.A.InitStandardTyp = 3;
                }
            }

            DAT.A.StandardTyp = DAT.A.InitStandardTyp;
            DAT.A.WegmessJaNein = DAT.A.InitWegmessJaNein;

            DAT.A.WegmessXYZ = DAT.A.InitWegmessXYZ;

            // The measuring-system settings (tolerance, resolution, mode, reference mode, control
            // radius, maximum control distance, check interval) are only given for X, Y and Z.
            DAT.A.ToleranzRadiusX = DAT.A.InitToleranzRadiusX;
            DAT.A.ToleranzRadiusY = DAT.A.InitToleranzRadiusY;
            DAT.A.ToleranzRadiusZ = DAT.A.InitToleranzRadiusZ;

            DAT.A.AufloesungX = DAT.A.InitAufloesungX;
            DAT.A.AufloesungY = DAT.A.InitAufloesungY;
            DAT.A.AufloesungZ = DAT.A.InitAufloesungZ;

            DAT.A.ModusX = DAT.A.InitModusX;
            DAT.A.ModusY = DAT.A.InitModusY;
            DAT.A.ModusZ = DAT.A.InitModusZ;

            DAT.A.WegmessBezugsmodusX = DAT.A.InitWegmessBezugsmodusX;
            DAT.A.WegmessBezugsmodusY = DAT.A.InitWegmessBezugsmodusY;
            DAT.A.WegmessBezugsmodusZ = DAT.A.InitWegmessBezugsmodusZ;

            DAT.A.RegelRadiusX = DAT.A.InitRegelRadiusX;
            DAT.A.RegelRadiusY = DAT.A.InitRegelRadiusY;
            DAT.A.RegelRadiusZ = DAT.A.InitRegelRadiusZ;

            DAT.A.MaxRegelstreckeX = DAT.A.InitMaxRegelstreckeX;
            DAT.A.MaxRegelstreckeY = DAT.A.InitMaxRegelstreckeY;
            DAT.A.MaxRegelstreckeZ = DAT.A.InitMaxRegelstreckeZ;

            DAT.A.PruefIntervallX = DAT.A.InitPruefIntervallX;
            DAT.A.PruefIntervallY = DAT.A.InitPruefIntervallY;
            DAT.A.PruefIntervallZ = DAT.A.InitPruefIntervallZ;


            // The C axis values copied here can still be switched off by the BAE check a few lines
            // below.
            DAT.A.CAxisActivated = DAT.A.InitCAxisActivated;
            DAT.A.CAxisMode = DAT.A.InitCAxisMode;
            DAT.A.CAxisFormatwahl = DAT.A.InitCAxisFormatwahl;
            DAT.A.UebersetzungCAxis = DAT.A.InitUebersetzungCAxis;
            DAT.A.CAxisMotor = DAT.A.InitCAxisMotor;
            DAT.A.CAxisSpindel = DAT.A.InitCAxisSpindel;
            DAT.A.SchritteProUmdrehungCAchsenMotor = DAT.A.InitSchritteProUmdrehungCAchsenMotor;
            DAT.A.MaxDrehzahlCAchse = DAT.A.InitMaxDrehzahlCAchse;
            DAT.A.EncoderCAxis = DAT.A.InitEncoderCAxis;

            DAT.A.ServoCAxisActivated = DAT.A.InitServoCAxisActivated;
            DAT.A.ServoRampe = DAT.A.InitServoRampe;
            DAT.A.ServoRampeNothalt = DAT.A.InitServoRampeNothalt;

            DAT.A.CheckRichtungHPC = DAT.A.InitCheckRichtungHPC;

            DAT.A.VGDrehenMaxServoC = DAT.A.InitVGDrehenMaxServoC;

            DAT.A.BremsCFaktor = DAT.A.BremsCFaktorInit;

            // With BAE 3, 4 or 5 the stepper C axis, the servo C axis and the C axis check are all
            // turned off, overriding the ini values just copied. This runs before the following
            // call, so the call sees the disabled flags.
            if (DAT.A.IndexBAE == 3 || DAT.A.IndexBAE == 4 || DAT.A.IndexBAE == 5)
            {
                DAT.A.CAxisActivated = 0;
                DAT.A.ServoCAxisActivated = 0;
                DAT.A.CheckCAchse = 0;
            }

            // Runs after every C axis field and IndexBAE have their final values for this pass.
            INI_FILE_HANDLING.IFH.BerechnungAndererParamCAchse();
                
            DAT.A.PosMaxX = DAT.A.PosMaxXInit;
            DAT.A.PosMaxY = DAT.A.PosMaxYInit;
            DAT.A.PosMaxZ = DAT.A.PosMaxZInit;
            DAT.A.PosMaxU = DAT.A.PosMaxUInit;
            DAT.A.PosMaxV = DAT.A.PosMaxVInit;
            DAT.A.PosMaxW = DAT.A.PosMaxWInit;
            DAT.A.PosMaxA = DAT.A.PosMaxAInit;
            DAT.A.PosMaxB = DAT.A.PosMaxBInit;
            DAT.A.PosMaxC = DAT.A.PosMaxCInit;

            // Step limit = position limit / axis factor, truncated toward zero by the int cast.
            // Example: PosMaxX = 300 with AchsFaktorX = 0.0025 gives 120000 steps.
            DAT.A.StepsMaxX = (int)(DAT.A.PosMaxX / DAT.A.AchsFaktorX);
            DAT.A.StepsMaxY = (int)(DAT.A.PosMaxY / DAT.A.AchsFaktorY);
            DAT.A.StepsMaxZ = (int)(DAT.A.PosMaxZ / DAT.A.AchsFaktorZ);
            DAT.A.StepsMaxU = (int)(DAT.A.PosMaxU / DAT.A.AchsFaktorU);
            DAT.A.StepsMaxV = (int)(DAT.A.PosMaxV / DAT.A.AchsFaktorV);
            DAT.A.StepsMaxW = (int)(DAT.A.PosMaxW / DAT.A.AchsFaktorW);
            DAT.A.StepsMaxA = (int)(DAT.A.PosMaxA / DAT.A.AchsFaktorA);
            DAT.A.StepsMaxB = (int)(DAT.A.PosMaxB / DAT.A.AchsFaktorB);
            DAT.A.StepsMaxC = (int)(DAT.A.PosMaxC / DAT.A.AchsFaktorC);

            // The current step counters are recomputed the same way from the current positions, so
            // they match the axis factors just loaded rather than the previous ones.
            DAT.A.StepsIstX = (int)(DAT.A.PosIstX / DAT.A.AchsFaktorX);
            DAT.A.StepsIstY = (int)(DAT.A.PosIstY / DAT.A.AchsFaktorY);
            DAT.A.StepsIstZ = (int)(DAT.A.PosIstZ / DAT.A.AchsFaktorZ);
            DAT.A.StepsIstU = (int)(DAT.A.PosIstU / DAT.A.AchsFaktorU);
            DAT.A.StepsIstV = (int)(DAT.A.PosIstV / DAT.A.AchsFaktorV);
            DAT.A.StepsIstW = (int)(DAT.A.PosIstW / DAT.A.AchsFaktorW);
            DAT.A.StepsIstA = (int)(DAT.A.PosIstA / DAT.A.AchsFaktorA);
            DAT.A.StepsIstB = (int)(DAT.A.PosIstB / DAT.A.AchsFaktorB);
            DAT.A.StepsIstC = (int)(DAT.A.PosIstC / DAT.A.AchsFaktorC);

            // The C axis check is set to -1 when a stepper or a servo C axis is enabled in the
            // loaded settings and BAE 3, 4 or 5 is not selected.
            if ((DAT.A.InitCAxisActivated != 0 || DAT.A.InitServoCAxisActivated != 0) && DAT.A.IndexBAE != 3 && DAT.A.IndexBAE != 4 && DAT.A.IndexBAE != 5)
                DAT.A.CheckCAchse = -1;

            // LookAheadIsActive is an integer copy of the boolean ini flag: true gives 1 and false
            // gives 0. UseLookAhead below is taken from the same Init value.
            if (DAT.A.InitUseLookAhead) DAT.A.LookAheadIsActive = 1;
            else DAT.A.LookAheadIsActive = 0;

            DAT.A.UseSpooler = DAT.A.InitUseSpooler;
            DAT.A.UseLookAhead = DAT.A.InitUseLookAhead;
            DAT.A.StartSpoolRamSize = DAT.A.InitStartSpoolRamSize;
            DAT.A.StartSpoolRamSizeNew = DAT.A.InitStartSpoolRamSizeNew;

            DAT.A.DefUseHelix = DAT.A.InitUseHelix;
            DAT.A.DefHelixRadiusPercent = DAT.A.InitHelixRadiusPercent;

            DAT.A.AAxisMotor = DAT.A.InitAAxisMotor;
            DAT.A.AAxisSpindel = DAT.A.InitAAxisSpindel;
            DAT.A.SchritteProUmdrehungAAchsenMotors = DAT.A.InitSchritteProUmdrehungAAchsenMotors;

            DAT.A.BAxisMotor = DAT.A.InitBAxisMotor;
            DAT.A.BAxisSpindel = DAT.A.InitBAxisSpindel;
            DAT.A.SchritteProUmdrehungBAchsenMotors = DAT.A.InitSchritteProUmdrehungBAchsenMotors;

            DAT.A.AAxisMode = DAT.A.InitAAxisMode;
            DAT.A.BAxisMode = DAT.A.InitBAxisMode;


            DAT.A.BremsAFaktor = DAT.A.BremsAFaktorInit;
            DAT.A.BremsBFaktor = DAT.A.BremsBFaktorInit;

            DAT.A.SenkrechtB = DAT.A.InitSenkrechtB;
            DAT.A.UeberFahrwegB = DAT.A.InitUeberFahrwegB;
            // Only the USwertB member of ArbUS is taken from InitUS; its other members are not
            // touched here.
            DAT.A.ArbUS.USwertB = DAT.A.InitUS.USwertB;

            DAT.A.WAxisMotor = DAT.A.InitWAxisMotor;
            DAT.A.WAxisSpindel = DAT.A.InitWAxisSpindel;
            DAT.A.SchritteProUmdrehungWAchsenMotor = DAT.A.InitSchritteProUmdrehungWAchsenMotor;

            DAT.A.WAxisMode = DAT.A.InitWAxisMode;

            DAT.A.BremsWFaktor = DAT.A.BremsWFaktorInit;

            DAT.A.CheckVAchse = DAT.A.InitCheckVAchse;
            DAT.A.VAxisMotor = DAT.A.InitVAxisMotor;
            DAT.A.VAxisSpindel = DAT.A.InitVAxisSpindel;
            DAT.A.VAxisAntriebsmotor = DAT.A.InitVAxisAntriebsmotor;

            DAT.A.SchritteProUmdrehungVAchsenMotor = DAT.A.InitSchritteProUmdrehungVAchsenMotor;

            DAT.A.VAxisMode = DAT.A.InitVAxisMode;

            DAT.A.BremsVFaktor = DAT.A.BremsVFaktorInit;

            // The V axis settings are copied as a group. CheckVAchse is set from the ini without
            // any BAE gating, unlike the C axis.
            DAT.A.NoVEndSwitch = DAT.A.InitNoVEndSwitch;
            DAT.A.VRampe = DAT.A.InitVRampe;
            DAT.A.VRampeStart = DAT.A.InitVRampeStart;
            DAT.A.ServoRampeNothaltVAxis = DAT.A.InitServoRampeNothaltVAxis;

            DAT.A.VGDrehenMaxV = DAT.A.InitVGDrehenMaxV;
            DAT.A.VGDrehenMaxServoV = DAT.A.InitVGDrehenMaxServoV;


            DAT.A.SpannungU1Text = DAT.A.InitSpannungU1Text;
            DAT.A.SpannungU1kText = DAT.A.InitSpannungU1kText;

            DAT.A.PrintZoomDraw = DAT.A.InitPrintZoomDraw;
            DAT.A.PrintZoomPrinter = DAT.A.InitPrintZoomPrinter;
            // The zoom is the printer/draw ratio rounded to two decimals by scaling by 100, adding
            // 0.5 and truncating. Example: printer 1.0 and draw 3.0 give 33.33 + 0.5, which
            // truncates to 33, so PrintZoom = 0.33.
            DAT.A.PrintZoom = (int)(((DAT.A.PrintZoomPrinter / DAT.A.PrintZoomDraw) * 100) + 0.5) / (float)100.0;

            DAT.A.PrintOption = DAT.A.InitPrintOption;
            DAT.A.PrintOrientation = DAT.A.InitPrintOrientation;

            DAT.A.DrehAchsOrientierung = DAT.A.InitDrehAchsOrientierung;

            DAT.A.OptionsU = DAT.A.InitOptionsU;
            DAT.A.NoUEndSwitch = DAT.A.InitNoUEndSwitch;


            // The dimension font height is always copied. The other font parameters follow only
            // when the extended-font developer flag is set; otherwise they keep their current
            // working values.
            DAT.A.StandardBemassFontHeight = DAT.A.InitStandardBemassFontHeight;

            if (DAT.A.DevFlagSchriftParameterErweitert)
            {
                DAT.A.StandardBeschrFontHeight = DAT.A.InitStandardBeschrFontHeight;
                DAT.A.StandardBeschrHSpacing = DAT.A.InitStandardBeschrHSpacing;
                DAT.A.StandardBeschrLinienBreite = DAT.A.InitStandardBeschrLinienBreite;
                DAT.A.StandardBeschrKosyFontNo = DAT.A.InitStandardBeschrKosyFontNo;

                DAT.A.StandardBemassHSpacing = DAT.A.InitStandardBemassHSpacing;
                DAT.A.StandardBemassLinienBreite = DAT.A.InitStandardBemassLinienBreite;
                DAT.A.StandardBemassKosyFontNo = DAT.A.InitStandardBemassKosyFontNo;
            }

            DAT.A.StandardBemassNachkomma = DAT.A.InitStandardBemassNachkomma;
            DAT.A.FontUnit = DAT.A.InitFontUnit;

            DAT.A.ToolMeasureMode = DAT.A.InitToolMeasureMode;
            DAT.A.ToolsTolerance = DAT.A.InitToolsTolerance;

            // The tool length sensor and the probe each have a flag for whether the contact opens
            // when triggered, copied separately.
            DAT.A.WzL_istOeffner = DAT.A.InitWzL_istOeffner;
            DAT.A.WzL_CheckTolerance = DAT.A.InitWzL_CheckTolerance;

            DAT.A.AbtasterIstOeffner = DAT.A.InitAbtasterIstOeffner;

            DAT.A.MaxMagazinPositionen = DAT.A.InitMaxMagazinPositionen;

            DAT.A.ImpRelaisFlag = DAT.A.InitImpRelaisFlag;
            DAT.A.ImpRelaisDuration = DAT.A.InitImpRelaisDuration;
            DAT.A.ImpRelaisMarkColor = DAT.A.InitImpRelaisMarkColor;
            DAT.A.ImpRelaisMeldung = DAT.A.InitImpRelaisMeldung;

            DAT.A.RelaisText = DAT.A.InitRelaisText;

            DAT.A.DinOnText = DAT.A.InitDinOnText;
            DAT.A.DinOffText = DAT.A.InitDinOffText;

            DAT.A.DOutRelaisText = DAT.A.InitDOutRelaisText;
            DAT.A.DOutAxisText = DAT.A.InitDOutAxisText;

            // The tool size is read after the simple-mode tool copy above, so in simple correction
            // mode it reflects ToolsPosEinfach. ActiveTool itself is not changed here.
            DAT.A.ActiveToolSize = DAT.A.ToolsPos[DAT.A.ActiveTool].Size;

            DAT.A.SpielSchritteX = DAT.A.InitSpielSchritteX;
            DAT.A.SpielSchritteY = DAT.A.InitSpielSchritteY;
            DAT.A.SpielSchritteZ = DAT.A.InitSpielSchritteZ;
            // The language is taken from the ini values along with the other general options.
            DAT.A.Sprache = DAT.A.InitSprache;

            DAT.A.MitZyklen = DAT.A.InitMitZyklen;
            DAT.A.TabulatorBreite = DAT.A.InitTabulatorBreite;
            DAT.A.AchsBremsenFlag = DAT.A.InitAchsBremsenFlag;
            DAT.A.PauseNachBremseAuf = DAT.A.InitPauseNachBremseAuf;
            DAT.A.PauseNachBremseZu = DAT.A.InitPauseNachBremseZu;
            DAT.A.PauseVorBremseZu = DAT.A.InitPauseVorBremseZu;
            DAT.A.BremsAnschlussU = DAT.A.InitBremsAnschlussU;

            DAT.A.TMRaWegProTMRaWert = DAT.A.InitTMRaWegProTMRaWert;
            DAT.A.TMRaMindAenderung = DAT.A.InitTMRaMindAenderung;
            DAT.A.TMRaSchrittWeiteProZyklus = DAT.A.InitTMRaSchrittWeiteProZyklus;
            DAT.A.TMRaMaxRegelSchritte = DAT.A.InitTMRaMaxRegelSchritte;

            // MakroManager gets the same value it already received after the BAE index checks.
            DAT.A.MakroManager = DAT.A.MakroManagerInit;

            DAT.A.AntastWeg = DAT.A.InitAntastWeg;

            DAT.A.HzStatus1 = DAT.A.InitHzStatus1;
            DAT.A.HzStatus2 = DAT.A.InitHzStatus2;

            DAT.A.STLCalcResolX = DAT.A.InitSTLCalcResolX;
            DAT.A.Sehnenlaenge = DAT.A.InitSehnenlaenge;
            DAT.A.SegmentHoehe = DAT.A.InitSegmentHoehe;
            DAT.A.AufloesungSehnenlaenge = DAT.A.InitAufloesungSehnenlaenge;

            DAT.A.AnzahlEbenen = DAT.A.InitAnzahlEbenen;

            // These copies are the 3D print and STL slicing parameters, including the blank height
            // and its per-part override flag.
            DAT.A.ArbDruckParams = DAT.A.InitDruckParams;
            DAT.A.ArbSTL3Dslice = DAT.A.InitSTL3Dslice;
            DAT.A.ArbBlankHeight = DAT.A.InitBlankHeight;
            DAT.A.ArbUseIndivBlankHeight = DAT.A.InitUseIndivBlankHeight;
            DAT.A.ATLD_AbstandZ = DAT.A.InitATLD_AbstandZ;


            // The correction values are copied only when DevFlagKorrWert is set; otherwise
            // MBkorrWerte_Arb keeps its previous value.
            if (DAT.A.DevFlagKorrWert) DAT.A.MBkorrWerte_Arb = DAT.A.MBkorrWerte_Init;

            //=================================================================
            // DeveloperSettings übernehmen
            //=================================================================

            if (DAT.A.UseDeveloperSettings) SetupHelper.SetDeveloperSettings();

            // This flag is read after the developer settings step just above, so its value at this
            // point decides whether the circle interpolation and circle correction factor are
            // copied.
            if (DAT.A.DevFlagKrBgnInterpol)
            {
                DAT.A.KreisBogenInterpol = DAT.A.InitKreisBogenInterpol;
                DAT.A.KorrFaktorKreis = DAT.A.InitKorrFaktorKreis;
            }
        }
    }
}
