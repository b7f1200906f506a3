/*
 * Fills the static Init fields on A with default values, one method per settings section such as
 * amplifier, speed, addressing, C, U and V axes, relays and printing. Each method first writes
 * baseline values and may then override some of them, either when A.CustomVersion is 19 (checked
 * before any OEM test where both appear) or according to the OEMmaj/OEMmin pair passed in. The
 * methods share state only through A's static fields and never call one another. A.CustomVersion
 * and A.StepsMaxC are read, so they must be set before these methods run. Relay texts are fetched
 * through TexteNccad.
 */
using System.Globalization;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using MAGL;

using DAT;

using Sprache_nccad;

namespace INI_FILE_HANDLING {
    public partial class IFH {
        /// <summary>
        /// Sets every axis to amplifier type 0 and minimum pulse length 1. VRef defaults to 2 on
        /// every axis except C, which gets 0. With A.CustomVersion 19, U also gets 0. OEMmaj and
        /// OEMmin do not change the result.
        /// </summary>
        public static void SetInitWerte_AMPLIFIER(int OEMmaj, int OEMmin) {
            A.InitEndstufeTypX = 0;
            A.InitEndstufeTypY = 0;
            A.InitEndstufeTypZ = 0;
            A.InitEndstufeTypU = 0;
            A.InitEndstufeTypV = 0;
            A.InitEndstufeTypW = 0;
            A.InitEndstufeTypA = 0;
            A.InitEndstufeTypB = 0;
            A.InitEndstufeTypC = 0;
            A.InitMinimaleImpulslaengeX = 1;
            A.InitMinimaleImpulslaengeY = 1;
            A.InitMinimaleImpulslaengeZ = 1;
            A.InitMinimaleImpulslaengeU = 1;
            A.InitMinimaleImpulslaengeV = 1;
            A.InitMinimaleImpulslaengeW = 1;
            A.InitMinimaleImpulslaengeA = 1;
            A.InitMinimaleImpulslaengeB = 1;
            A.InitMinimaleImpulslaengeC = 1;
            A.InitVRefBetriebValueX = 2;
            A.InitVRefBetriebValueY = 2;
            A.InitVRefBetriebValueZ = 2;
            A.InitVRefBetriebValueU = 2;
            A.InitVRefBetriebValueV = 2;
            A.InitVRefBetriebValueW = 2;
            A.InitVRefBetriebValueA = 2;
            A.InitVRefBetriebValueB = 2;
            A.InitVRefBetriebValueC = 0;
            // This check comes after the baseline loop-free assignments so that it overrides only
            // U and leaves every other axis at its baseline value.
            if (A.CustomVersion == 19) {
                A.InitVRefBetriebValueU = 0;
                return;
            }
        }

        /// <summary>
        /// Writes baseline handwheel values for every axis: fine factor 0, coarse factor 4 and
        /// direction unchecked. Only the handwheel type depends on OEMmaj.
        /// </summary>
        public static void SetInitWerte_HANDWHEELS(int OEMmaj, int OEMmin) {
            A.InitCheckHandrad = false;
            A.InitTypHandrad = 1;
            A.InitHandradFaktorFeinX = 0;
            A.InitHandradFaktorGrobX = 4;
            A.InitCheckRichtungX = false;
            A.InitHandradFaktorFeinY = 0;
            A.InitHandradFaktorGrobY = 4;
            A.InitCheckRichtungY = false;
            A.InitHandradFaktorFeinZ = 0;
            A.InitHandradFaktorGrobZ = 4;
            A.InitCheckRichtungZ = false;
            A.InitHandradFaktorFeinU = 0;
            A.InitHandradFaktorGrobU = 4;
            A.InitCheckRichtungU = false;
            A.InitHandradFaktorFeinA = 0;
            A.InitHandradFaktorGrobA = 4;
            A.InitCheckRichtungA = false;
            A.InitHandradFaktorFeinB = 0;
            A.InitHandradFaktorGrobB = 4;
            A.InitCheckRichtungB = false;
            A.InitHandradFaktorFeinC = 0;
            A.InitHandradFaktorGrobC = 4;
            A.InitCheckRichtungC = false;
            // OEMmaj 1, 2 and 9 raise InitTypHandrad from 1 to 2. Every other OEMmaj keeps type 1,
            // and OEMmin is never consulted.
            switch (OEMmaj) {
                case 1:
                case 2:
                    A.InitTypHandrad = 2;
                    return;
                case 9:
                    A.InitTypHandrad = 2;
                    return;
            }
        }

        /// <summary>
        /// Sets fixed measuring-system defaults for X, Y and Z, with the same numbers on all three
        /// axes. The result is the same for every OEMmaj/OEMmin.
        /// </summary>
        public static void SetInitWerte_MEASURINGSYSTEM(int OEMmaj, int OEMmin) {
            A.InitWegmessJaNein = false;
            A.InitWegmessXYZ = 0;
            A.InitModusX = 1;
            A.InitModusY = 1;
            A.InitModusZ = 1;
            A.InitAufloesungX = 2.0D;
            A.InitAufloesungY = 2.0D;
            A.InitAufloesungZ = 2.0D;
            A.InitToleranzRadiusX = 0.5D;
            A.InitToleranzRadiusY = 0.5D;
            A.InitToleranzRadiusZ = 0.5D;
            A.InitMaxRegelstreckeX = 1.0D;
            A.InitMaxRegelstreckeY = 1.0D;
            A.InitMaxRegelstreckeZ = 1.0D;
            A.InitPruefIntervallX = 1.25D;
            A.InitPruefIntervallY = 1.25D;
            A.InitPruefIntervallZ = 1.25D;
            A.InitRegelRadiusX = 1.0D;
            A.InitRegelRadiusY = 1.0D;
            A.InitRegelRadiusZ = 1.0D;
        }

        /// <summary>
        /// Resets the active tool and the tool-correction flags, then lays out the tool positions
        /// in slots 1 to 20 before setting tolerance, opener flags and magazine size.
        /// </summary>
        public static void SetInitWerte_TOOLCHANGER(int OEMmaj, int OEMmin) {
            A.InitCheckWzWechsel = false;
            A.ActiveTool = 0;
            A.ActiveToolSize = 0.0D;
            A.InitCheckWzKorrErw_aktiv = false;
            A.InitCheckWzKorrErw_Merk = false;
            A.InitCheckWzKorrEinf_aktiv = false;
            A.InitCheckWzKorrEinf_Merk = false;
            A.AddToUPos = 0.0D;
            // Slot 0 of ToolsPos is not written here. Slots 1 to 20 are filled in order, each
            // taking the running U position before it is advanced.
            for (int index = 1; index <= 20; ++index) {
                A.ToolsPos[index].UPos = A.AddToUPos;
                // A.AddToUPos serves as a running accumulator. Slot 1 receives 0, and slot 2
                // receives AddWinkelDeg(0, 45) truncated to int. Each later slot adds another 45
                // to the truncated previous value.
                A.AddToUPos = (int)TrigonometrieGeometrie.AddWinkelDeg(A.AddToUPos, 45.0D);
                A.ToolsPos[index].MagazinPos = 0;
            }
            // This overwrites the accumulator used by the loop, so after the method returns
            // A.AddToUPos holds 50 and no longer holds the last loop value.
            A.AddToUPos = 50.0D;
            A.SubFromUPos = 60.0D;
            A.InitToolsTolerance = 10.0D;
            A.InitWzL_istOeffner = true;
            A.InitAbtasterIstOeffner = true;
            A.InitMaxMagazinPositionen = 20;
        }

        /// <summary>
        /// Clears the tool-length reference coordinates, marks that no tool has been measured, and
        /// sets measure mode 0 with the check off.
        /// </summary>
        public static void SetInitWerte_TOOLMEASURE(int OEMmaj, int OEMmin) {
            A.WLRefX = 0.0D;
            A.WLRefY = 0.0D;
            A.WLRefZ = 0.0D;
            A.WLAbsZAlt = 0.0D;
            A.NoToolMeasured = true;
            A.InitToolMeasureMode = 0;
            A.InitCheckWZL = false;
        }

        /// <summary>
        /// Sets braking factors, ramps, per-axis-count speed limits (VG00/VG01 for 1 to 4 axes),
        /// circle limit, 45-degree window and override defaults. Later branches then replace a
        /// subset of these values.
        /// </summary>
        public static void SetInitWerte_SPEED(int OEMmaj, int OEMmin) {
            A.BremsFaktorInit = 80;
            A.BremsXFaktorInit = 80;
            A.BremsYFaktorInit = 80;
            A.BremsZFaktorInit = 50;
            A.BremsAFaktorInit = 50;
            A.BremsBFaktorInit = 50;
            A.BremsUFaktorInit = 25;
            A.BremsVFaktorInit = 50;
            A.BremsWFaktorInit = 50;
            A.BremsCFaktorInit = 50;
            A.InitKosyRampe = 4;
            A.InitKosyRampeStart = 80;
            A.InitZRampe = 4;
            A.InitZRampeStart = 80;
            A.InitUseVGZActive = true;
            A.InitKorrFaktorCursorBetriebX = 1;
            A.InitKorrFaktorCursorBetriebY = 1;
            A.InitKorrFaktorCursorBetriebZ = 1;
            A.InitVG00Max1Achs = 800;
            A.InitVG00Max2Achs = 800;
            A.InitVG00Max3Achs = 800;
            A.InitVG00Max4Achs = 800;
            A.InitVG01Max1Achs = 400;
            A.InitVG01Max2Achs = 400;
            A.InitVG01Max3Achs = 400;
            A.InitVG01Max4Achs = 400;
            A.InitVGKreisMax = 400;
            A.InitWinkel45Min = 40f;
            A.InitWinkel45Max = 50f;
            A.InitWinkel45Faktor = 30;
            A.InitWinkel45VG = 80;
            A.InitOverrideAktiviert = false;
            A.InitOverrideProzent = 15;
            A.InitOverrideFrequenzSprung = 15;
            A.InitOverridePwmAktiviert = false;
            A.InitOverridePwmProzent = 15;
            // CustomVersion 19 takes precedence, so the OEMmaj branch below is skipped entirely
            // for it. Here X, Y, Z and U braking rise to 100, and the ramp becomes 6 starting at
            // 50. A, B, V and W keep their baseline 50. The VG limits are rewritten with the same
            // numbers as the baseline.
            if (A.CustomVersion == 19) {
                A.BremsFaktorInit = 100;
                A.BremsXFaktorInit = 100;
                A.BremsYFaktorInit = 100;
                A.BremsZFaktorInit = 100;
                A.BremsUFaktorInit = 100;
                A.BremsCFaktorInit = 50;
                A.InitKosyRampe = 6;
                A.InitKosyRampeStart = 50;
                A.InitUseVGZActive = true;
                A.InitVG00Max1Achs = 800;
                A.InitVG00Max2Achs = 800;
                A.InitVG00Max3Achs = 800;
                A.InitVG00Max4Achs = 800;
                A.InitVG01Max1Achs = 400;
                A.InitVG01Max2Achs = 400;
                A.InitVG01Max3Achs = 400;
                A.InitVG01Max4Achs = 400;
                A.InitVGKreisMax = 400;
            } else if (OEMmaj == 1) {
                // For example, OEMmaj 1 with OEMmin 31 gets VG00 330 and VG01 150 on all axis
                // counts and a circle limit of 150. OEMmin 21 instead gets 300 on every VG entry,
                // a circle limit of 80 and a ramp of 6 starting at 40.
                switch (OEMmin) {
                    case 3:
                    case 31:
                    case 33:
                        A.BremsFaktorInit = 80;
                        A.BremsXFaktorInit = 80;
                        A.BremsYFaktorInit = 80;
                        A.BremsZFaktorInit = 50;
                        A.BremsUFaktorInit = 25;
                        A.InitKosyRampe = 4;
                        A.InitKosyRampeStart = 80;
                        A.InitVG00Max1Achs = 330;
                        A.InitVG00Max2Achs = 330;
                        A.InitVG00Max3Achs = 330;
                        A.InitVG00Max4Achs = 330;
                        A.InitVG01Max1Achs = 150;
                        A.InitVG01Max2Achs = 150;
                        A.InitVG01Max3Achs = 150;
                        A.InitVG01Max4Achs = 150;
                        A.InitVGKreisMax = 150;
                        break;
                    case 2:
                    case 21:
                    case 29:
                        A.BremsFaktorInit = 65;
                        A.BremsXFaktorInit = 80;
                        A.BremsYFaktorInit = 80;
                        A.BremsZFaktorInit = 45;
                        A.BremsUFaktorInit = 70;
                        A.InitKosyRampe = 6;
                        A.InitKosyRampeStart = 40;
                        A.InitVG00Max1Achs = 300;
                        A.InitVG00Max2Achs = 300;
                        A.InitVG00Max3Achs = 300;
                        A.InitVG00Max4Achs = 300;
                        A.InitVG01Max1Achs = 300;
                        A.InitVG01Max2Achs = 300;
                        A.InitVG01Max3Achs = 300;
                        A.InitVG01Max4Achs = 300;
                        A.InitVGKreisMax = 80;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the 15-entry InitAdresse table (indices 0 to 14) plus the parallel X/Y/Z entries,
        /// then overrides them by OEM. Every table written here is a permutation of 0 to 14, and
        /// entry 7 is 0 in all of them.
        /// </summary>
        public static void SetInitWerte_ADDRESSING(int OEMmaj, int OEMmin) {
            A.InitAdresse[0] = 4;
            A.InitAdresse[1] = 2;
            A.InitAdresse[2] = 5;
            A.InitAdresse[3] = 1;
            A.InitAdresse[4] = 6;
            A.InitAdresse[5] = 7;
            A.InitAdresse[6] = 8;
            A.InitAdresse[7] = 0;
            A.InitAdresse[8] = 9;
            A.InitAdresse[9] = 3;
            A.InitAdresse[10] = 10;
            A.InitAdresse[11] = 11;
            A.InitAdresse[12] = 12;
            A.InitAdresse[13] = 13;
            A.InitAdresse[14] = 14;
            A.InitBelegungsart = 0;
            A.InitStandardTyp = 0;
            A.InitParallelXYZ = 0;
            // The baseline parallel entries 1, 3 and 0 are set independently of the table. In the
            // OEM branches they are instead copied from table entries 8, 9 and 10.
            A.InitParallelAddX = 1;
            A.InitParallelAddY = 3;
            A.InitParallelAddZ = 0;
            // OEMmaj values not handled here, and OEMmaj 1 with an unlisted OEMmin, keep the
            // baseline table and the baseline parallel values.
            switch (OEMmaj) {
                case 1:
                    // The two OEMmaj 1 groups differ only in entries 0 to 2: the group 3/31/33
                    // gets 2, 3, 1 and the group 2/21/29 gets 1, 2, 3. Both use standard type 3
                    // and end with parallel X/Y/Z = 4, 7, 10.
                    switch (OEMmin) {
                        case 3:
                        case 31:
                        case 33:
                            A.InitAdresse[0] = 2;
                            A.InitAdresse[1] = 3;
                            A.InitAdresse[2] = 1;
                            A.InitAdresse[3] = 6;
                            A.InitAdresse[4] = 5;
                            A.InitAdresse[5] = 8;
                            A.InitAdresse[6] = 9;
                            A.InitAdresse[7] = 0;
                            A.InitAdresse[8] = 4;
                            A.InitAdresse[9] = 7;
                            A.InitAdresse[10] = 10;
                            A.InitAdresse[11] = 11;
                            A.InitAdresse[12] = 12;
                            A.InitAdresse[13] = 13;
                            A.InitAdresse[14] = 14;
                            A.InitBelegungsart = 0;
                            A.InitStandardTyp = 3;
                            A.InitParallelXYZ = 0;
                            // These copies must follow the table assignments above, since they
                            // read entries 8 to 10 after those entries have been rewritten.
                            A.InitParallelAddX = A.InitAdresse[8];
                            A.InitParallelAddY = A.InitAdresse[9];
                            A.InitParallelAddZ = A.InitAdresse[10];
                            break;
                        case 2:
                        case 21:
                        case 29:
                            A.InitAdresse[0] = 1;
                            A.InitAdresse[1] = 2;
                            A.InitAdresse[2] = 3;
                            A.InitAdresse[3] = 6;
                            A.InitAdresse[4] = 5;
                            A.InitAdresse[5] = 8;
                            A.InitAdresse[6] = 9;
                            A.InitAdresse[7] = 0;
                            A.InitAdresse[8] = 4;
                            A.InitAdresse[9] = 7;
                            A.InitAdresse[10] = 10;
                            A.InitAdresse[11] = 11;
                            A.InitAdresse[12] = 12;
                            A.InitAdresse[13] = 13;
                            A.InitAdresse[14] = 14;
                            A.InitBelegungsart = 0;
                            A.InitStandardTyp = 3;
                            A.InitParallelXYZ = 0;
                            A.InitParallelAddX = A.InitAdresse[8];
                            A.InitParallelAddY = A.InitAdresse[9];
                            A.InitParallelAddZ = A.InitAdresse[10];
                            break;
                    }
                    break;
                // OEMmaj 2 uses the sequence 1 to 7, then 0, then 8 to 14, with standard type 2.
                // The parallel entries therefore become 8, 9 and 10.
                case 2:
                    A.InitStandardTyp = 2;
                    A.InitAdresse[0] = 1;
                    A.InitAdresse[1] = 2;
                    A.InitAdresse[2] = 3;
                    A.InitAdresse[3] = 4;
                    A.InitAdresse[4] = 5;
                    A.InitAdresse[5] = 6;
                    A.InitAdresse[6] = 7;
                    A.InitAdresse[7] = 0;
                    A.InitAdresse[8] = 8;
                    A.InitAdresse[9] = 9;
                    A.InitAdresse[10] = 10;
                    A.InitAdresse[11] = 11;
                    A.InitAdresse[12] = 12;
                    A.InitAdresse[13] = 13;
                    A.InitAdresse[14] = 14;
                    A.InitBelegungsart = 0;
                    A.InitParallelXYZ = 0;
                    A.InitParallelAddX = A.InitAdresse[8];
                    A.InitParallelAddY = A.InitAdresse[9];
                    A.InitParallelAddZ = A.InitAdresse[10];
                    break;
                // OEMmaj 9 rewrites the baseline table unchanged. Its parallel entries, however,
                // become 9, 3, 10 (entries 8 to 10) instead of the baseline 1, 3, 0.
                case 9:
                    A.InitStandardTyp = 0;
                    A.InitAdresse[0] = 4;
                    A.InitAdresse[1] = 2;
                    A.InitAdresse[2] = 5;
                    A.InitAdresse[3] = 1;
                    A.InitAdresse[4] = 6;
                    A.InitAdresse[5] = 7;
                    A.InitAdresse[6] = 8;
                    A.InitAdresse[7] = 0;
                    A.InitAdresse[8] = 9;
                    A.InitAdresse[9] = 3;
                    A.InitAdresse[10] = 10;
                    A.InitAdresse[11] = 11;
                    A.InitAdresse[12] = 12;
                    A.InitAdresse[13] = 13;
                    A.InitAdresse[14] = 14;
                    A.InitBelegungsart = 0;
                    A.InitParallelXYZ = 0;
                    A.InitParallelAddX = A.InitAdresse[8];
                    A.InitParallelAddY = A.InitAdresse[9];
                    A.InitParallelAddZ = A.InitAdresse[10];
                    break;
            }
        }

        /// <summary>
        /// Sets C-axis and machining-unit defaults, derives the C axis factor and maximum position,
        /// fills the default speed/voltage entries, and snapshots them into BaeValuesInit before
        /// applying the CustomVersion or OEM overrides.
        /// </summary>
        public static void SetInitWerte_MACHININGUNITS(int OEMmaj, int OEMmin) {
            A.InitIndexBAE = 0;
            A.InitCheckCAchse = -1;
            A.InitCAxisActivated = -1;
            A.InitCAxisMode = 0;
            A.InitCAxisFormatwahl = 1;
            A.InitUebersetzungCAxis = 0;
            A.InitCAxisMotor = 18.0D;
            A.InitCAxisSpindel = 40.0D;
            A.InitSchritteProUmdrehungCAchsenMotor = 3200;
            A.InitMaxDrehzahlCAchse = 3000;
            A.InitEncoderCAxis = 1;
            A.InitServoCAxisActivated = 0;
            A.InitServoRampe = 6;
            A.InitServoRampeNothalt = 3;
            A.InitTypServoCAchse = 1;
            A.InitCheckRichtungHPC = 0;
            // Worked example with the defaults just set: 360 * 40 / (3200 * 18) = 14400 / 57600 =
            // 0.25. The factor is computed only here, from the values assigned above, and the
            // later override branches do not recompute it.
            A.AchsFaktorC = 360.0D * A.InitCAxisSpindel / (A.InitSchritteProUmdrehungCAchsenMotor * A.InitCAxisMotor);
            // Reads A.StepsMaxC, which is not set in this method, so it must already hold its
            // value when this runs.
            A.PosMaxCInit = A.StepsMaxC * A.AchsFaktorC;
            // Only BaeValuesDefault entries 3, 4, 5 and 10 are written here. Entry 10 alone also
            // gets encoder and interrupt loop counts.
            A.BaeValuesDefault[3].DrehzahlMin = 1000;
            A.BaeValuesDefault[3].DrehzahlMax = 40000;
            A.BaeValuesDefault[3].SpannungMin = 0.1f;
            A.BaeValuesDefault[3].SpannungMax = 10f;
            A.BaeValuesDefault[4].DrehzahlMin = 10000;
            A.BaeValuesDefault[4].DrehzahlMax = 50000;
            A.BaeValuesDefault[4].SpannungMin = 0.1f;
            A.BaeValuesDefault[4].SpannungMax = 10f;
            // Entry 5 depends on the OEM pair. For example, OEMmaj 2 with OEMmin 31 gets 50 to
            // 5000 and 1.68 to 10. Every other pair, including OEMmaj 1 with OEMmin 31, gets 3000
            // to 11500 and 0.1 to 10.
            if (OEMmaj == 2 && (OEMmin == 31 || OEMmin == 33)) {
                A.BaeValuesDefault[5].DrehzahlMin = 50;
                A.BaeValuesDefault[5].DrehzahlMax = 5000;
                A.BaeValuesDefault[5].SpannungMin = 1.68f;
                A.BaeValuesDefault[5].SpannungMax = 10f;
            } else {
                A.BaeValuesDefault[5].DrehzahlMin = 3000;
                A.BaeValuesDefault[5].DrehzahlMax = 11500;
                A.BaeValuesDefault[5].SpannungMin = 0.1f;
                A.BaeValuesDefault[5].SpannungMax = 10f;
            }
            A.BaeValuesDefault[10].DrehzahlMin = 200;
            A.BaeValuesDefault[10].DrehzahlMax = 4000;
            A.BaeValuesDefault[10].SpannungMin = 1.1f;
            A.BaeValuesDefault[10].SpannungMax = 4f;
            A.BaeValuesDefault[10].EncoderLoops = 75000;
            A.BaeValuesDefault[10].InterruptLoops = 2;
            // The clone must come after every BaeValuesDefault assignment above for BaeValuesInit
            // to contain those entries. Nothing after this line writes either array.
            A.BaeValuesInit = (A.BAE_VALUES[])A.BaeValuesDefault.Clone();
            A.S3D_InitPicExtension = ".jpg";
            A.S3D_InitScanSpeed = 5.0D;
            // CustomVersion 19 rewrites the C-axis values with the baseline numbers, except for a
            // maximum speed of 4000 instead of 3000. A.AchsFaktorC still holds the value computed
            // earlier.
            if (A.CustomVersion == 19) {
                A.InitIndexBAE = 0;
                A.InitCheckCAchse = -1;
                A.InitCAxisActivated = -1;
                A.InitServoCAxisActivated = 0;
                A.InitCAxisMode = 0;
                A.InitCAxisFormatwahl = 1;
                A.InitUebersetzungCAxis = 0;
                A.InitCAxisMotor = 18.0D;
                A.InitCAxisSpindel = 40.0D;
                A.InitSchritteProUmdrehungCAchsenMotor = 3200;
                A.InitMaxDrehzahlCAchse = 4000;
                A.InitEncoderCAxis = 1;
            } else {
                // Outside CustomVersion 19, OEMmaj 1 and 2 change the C-axis flags from -1 to 0.
                // OEMmaj 2 always selects machining unit index 2, while OEMmaj 1 does so only for
                // the listed OEMmin values.
                switch (OEMmaj) {
                    case 1:
                        A.InitCAxisActivated = 0;
                        A.InitCheckCAchse = 0;
                        switch (OEMmin) {
                            case 2:
                            case 3:
                            case 21:
                            case 29:
                            case 31:
                            case 33:
                                A.InitIndexBAE = 2;
                                break;
                        }
                        break;
                    case 2:
                        A.InitCAxisActivated = 0;
                        A.InitCheckCAchse = 0;
                        A.InitIndexBAE = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets U-axis defaults: motor 3, spindle 1, 3200 steps, speed limits, ramp 4 starting at
        /// 5. It then applies the CustomVersion or OEM override.
        /// </summary>
        public static void SetInitWerte_UAXIS(int OEMmaj, int OEMmin) {
            A.InitCheckUAchse = false;
            A.InitUAxisAntriebsmotor = 1;
            A.InitUAxisMotor = 3.0D;
            A.InitUAxisSpindel = 1.0D;
            A.InitSchritteProUmdrehungUAchsenMotor = 3200;
            A.InitServoRampeNothaltUAxis = 3;
            A.InitOptionsU = 0;
            A.InitDrehAchsOrientierung = 0;
            A.InitNoUEndSwitch = false;
            A.InitVGDrehenMaxU = 600;
            A.InitVGDrehenMaxServoU = 4500;
            A.InitURampe = 4;
            A.InitURampeStart = 5;
            // CustomVersion 19 only enables the U axis check and leaves every other U value at its
            // baseline.
            if (A.CustomVersion == 19) {
                A.InitCheckUAchse = true;
            } else {
                // InitAchsFaktorU is assigned only for OEMmaj 1 and 9. For any other OEMmaj it
                // keeps whatever value it held before the call.
                switch (OEMmaj) {
                    case 1:
                        A.InitUAxisMotor = 80.0D;
                        A.InitUAxisSpindel = 1.0D;
                        A.InitURampeStart = 50;
                        // This equals 360 * spindle / (steps * motor), as used for AchsFaktorC,
                        // with these inputs: 360 * 1 / (3200 * 80) = 0.00140625. It is stored as a
                        // literal and not computed.
                        A.InitAchsFaktorU = 0.00140625D;
                        break;
                    case 9:
                        A.InitUAxisMotor = 1.0D;
                        A.InitUAxisSpindel = 3.0D;
                        A.InitURampeStart = 50;
                        // OEMmaj 9 swaps the ratio to motor 1 and spindle 3, and it stores its
                        // factor as the literal 0.0375.
                        A.InitAchsFaktorU = 0.0375D;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the eight pulse-relay slots (0 to 7) with a mark color, a message and a duration
        /// of 10, then the eight relay texts.
        /// </summary>
        public static void SetInitWerte_RELAIS(int OEMmaj, int OEMmin) {
            int index;
            for (index = 0; index <= 7; ++index) {
                A.InitImpRelaisMarkColor[index] = RGB(255, 85, 0);
                // The 1-based number is formatted as an invariant whole number, so slot 0 passes
                // "1" and slot 7 passes "8" as the variable part of the text.
                A.InitImpRelaisMeldung[index] = TexteNccad.GetTextVar1("HHS11110901", string.Format(CultureInfo.InvariantCulture, "{0:F0}", index + 1));
                A.InitImpRelaisDuration[index] = 10;
            }
            // The loop runs 1 to 8 but writes to index - 1, so slots 0 to 7 receive the looked-up
            // text followed by the numbers 1 to 8.
            for (index = 1; index <= 8; ++index)
                A.InitRelaisText[index - 1] = TexteNccad.GetText("HHS1111081") + Conversions.ToString(index);
        }

        /// <summary>
        /// Slots 0 to 7 get "DinOnText1" to "DinOnText8" and "DinOffText1" to "DinOffText8". These
        /// are fixed strings and are not looked up through TexteNccad.
        /// </summary>
        public static void SetInitWerte_DIN(int OEMmaj, int OEMmin) {
            for (int index = 0; index <= 7; ++index) {
                A.InitDinOnText[index] = "DinOnText" + string.Format(CultureInfo.InvariantCulture, "{0:F0}", index + 1);
                A.InitDinOffText[index] = "DinOffText" + string.Format(CultureInfo.InvariantCulture, "{0:F0}", index + 1);
            }
        }

        /// <summary>
        /// Slots 0 to 7 get "DOutText1" to "DOutText8".
        /// </summary>
        public static void SetInitWerte_DOUT(int OEMmaj, int OEMmin) {
            for (int index = 0; index <= 7; ++index)
                A.InitDOutRelaisText[index] = "DOutText" + string.Format(CultureInfo.InvariantCulture, "{0:F0}", index + 1);
        }

        /// <summary>
        /// Slots 0 to 7 get "DOutAxisText1" to "DOutAxisText8".
        /// </summary>
        public static void SetInitWerte_DOUTAXIS(int OEMmaj, int OEMmin) {
            for (int index = 0; index <= 7; ++index)
                A.InitDOutAxisText[index] = "DOutAxisText" + string.Format(CultureInfo.InvariantCulture, "{0:F0}", index + 1);
        }

        /// <summary>
        /// Helix is off by default, with the radius percentage at 100.
        /// </summary>
        public static void SetInitWerte_HELIX(int OEMmaj, int OEMmin) {
            A.InitUseHelix = false;
            A.InitHelixRadiusPercent = 100;
        }

        /// <summary>
        /// The left margin is 18 and the other three margins are 10. The remaining print values are
        /// fixed defaults that are the same for every OEMmaj/OEMmin.
        /// </summary>
        public static void SetInitWerte_PRINTING(int OEMmaj, int OEMmin) {
            A.InitPageMargin.Left = 18f;
            A.InitPageMargin.Right = 10f;
            A.InitPageMargin.Top = 10f;
            A.InitPageMargin.Bottom = 10f;
            A.InitPrintingFlags = 3;
            A.InitTechPrintOk = 0;
            A.InitPrintOption = 1;
            A.InitPrintZoomDraw = 1f;
            A.InitPrintZoomPrinter = 1f;
            A.InitPrintOrientation = -1;
        }

        /// <summary>
        /// Leaves every field unchanged for any OEMmaj/OEMmin.
        /// </summary>
        public static void SetInitWerte_DEFAULTPATH(int OEMmaj, int OEMmin) {
        }

        /// <summary>
        /// Sets A-axis mode 0 with a 1:1 motor/spindle ratio and 3200 steps per revolution.
        /// </summary>
        public static void SetInitWerte_AAXIS(int OEMmaj, int OEMmin) {
            A.InitAAxisMode = 0;
            A.InitAAxisMotor = 1.0D;
            A.InitAAxisSpindel = 1.0D;
            A.InitSchritteProUmdrehungAAchsenMotors = 3200;
        }

        /// <summary>
        /// Sets B-axis mode 0 with a 1:1 ratio and 3200 steps, and zeroes the B values for vertical
        /// position, overtravel and InitUS.USwertB.
        /// </summary>
        public static void SetInitWerte_BAXIS(int OEMmaj, int OEMmin) {
            A.InitBAxisMode = 0;
            A.InitBAxisMotor = 1.0D;
            A.InitBAxisSpindel = 1.0D;
            A.InitSchritteProUmdrehungBAchsenMotors = 3200;
            A.InitSenkrechtB = 0.0D;
            A.InitUeberFahrwegB = 0.0D;
            A.InitUS.USwertB = 0.0D;
        }

        /// <summary>
        /// Sets V-axis defaults: motor 25, spindle 1, 3200 steps, speed limits, ramp 4 starting at
        /// 5. Only OEMmaj 8 overrides them.
        /// </summary>
        public static void SetInitWerte_VAXIS(int OEMmaj, int OEMmin) {
            A.InitCheckVAchse = false;
            A.InitVAxisAntriebsmotor = 1;
            A.InitVAxisMotor = 25.0D;
            A.InitVAxisSpindel = 1.0D;
            A.InitSchritteProUmdrehungVAchsenMotor = 3200;
            A.InitServoRampeNothaltVAxis = 3;
            A.InitOptionsV = 0;
            A.InitDrehAchsOrientierungV = 0;
            A.InitNoVEndSwitch = false;
            A.InitVGDrehenMaxV = 600;
            A.InitVGDrehenMaxServoV = 4500;
            A.InitVRampe = 4;
            A.InitVRampeStart = 5;
            // For any OEMmaj other than 8 the method returns here, so InitAchsFaktorV keeps its
            // previous value. OEMmaj 8 takes the same motor, spindle, ramp start and factor values
            // that the U axis gets for OEMmaj 9.
            if (OEMmaj != 8)
                return;
            A.InitVAxisMotor = 1.0D;
            A.InitVAxisSpindel = 3.0D;
            A.InitVRampeStart = 50;
            A.InitAchsFaktorV = 0.0375D;
        }

        /// <summary>
        /// Sets W-axis mode 0 with a 1:1 ratio and 3200 steps per revolution.
        /// </summary>
        public static void SetInitWerte_WAXIS(int OEMmaj, int OEMmin) {
            A.InitWAxisMode = 0;
            A.InitWAxisMotor = 1.0D;
            A.InitWAxisSpindel = 1.0D;
            A.InitSchritteProUmdrehungWAchsenMotor = 3200;
        }

        /// <summary>
        /// Sets security mode 1, reduced speeds for the linear, C and U axes, reduced current level
        /// 1 on X, Y, Z, U and C, and a machining-unit pause of 60. The result is the same for
        /// every OEMmaj/OEMmin.
        /// </summary>
        public static void SetInitWerte_SAFETY(int OEMmaj, int OEMmin) {
            A.InitSecurityMode = 1;
            A.InitSecModeFlag = 0;
            A.InitReducedAxisSpeed = 30;
            A.InitReducedCAxisSpeed = 1000;
            A.InitReducedUAxisSpeed = 1000;
            A.InitReducedCurrentLevelX = 1;
            A.InitReducedCurrentLevelY = 1;
            A.InitReducedCurrentLevelZ = 1;
            A.InitReducedCurrentLevelU = 1;
            A.InitReducedCurrentLevelC = 1;
            A.InitPauseBAE = 60;
        }
    }
}
