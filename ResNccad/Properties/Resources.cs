/*
 * Exposes embedded strings and bitmaps as static properties, each a call with a fixed key into one
 * lazily created ResourceManager. Text entries exist in variants whose language suffix is part of
 * the key, so the caller chooses a language by choosing a property, while the Culture field only
 * decides which culture-specific or neutral resource set the manager searches. Image properties
 * call GetObject and cast the result to Bitmap, and text properties call GetString. No call order
 * is needed: the first getter that runs builds the manager, and every later getter reuses it. Many
 * base names pair one image with three texts, but only matching name stems join them; nothing in
 * the code links them.
 */
namespace ResNccad.Properties {
    /// <summary>
    /// Strongly typed access to the images and the German, English and French texts embedded in
    /// this assembly. Every member is static and reads through one shared ResourceManager, so
    /// instances of the class carry no state.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        /// <summary>
        /// Stays null until ResourceManager is first read. After that it is reused for every lookup
        /// in the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until the Culture setter is called. A null culture tells ResourceManager to use the
        /// calling thread's CurrentUICulture on each lookup.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Nothing needs to construct this type, because all lookups go through the static members
        /// below.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        /// Hidden from IntelliSense at the Advanced level. The typed properties below are the
        /// intended entry point, and this manager is reached directly only for names chosen at run
        /// time.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Every typed property below goes through this getter, so it runs on each read. Only
            // the first read, or a read after a failed construction, takes the branch that creates
            // the manager.
            get {
                // ReferenceEquals tests for null without calling any == overload. There is no
                // lock, so two threads arriving here first may each build a manager. Both look up
                // the same embedded resources, and whichever assignment lands last is the one
                // kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded .resources file,
                    // namespace included. If the namespace or class is renamed without renaming
                    // that resource, the first lookup throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResNccad.Properties.Resources", typeof(Resources).Assembly);
                    // The field is written only after the constructor has returned. If the
                    // constructor throws, the field stays null and the next read of any property
                    // tries the construction again, rather than keeping a broken instance.
                    resourceMan = temp;
                }
                // Later reads skip the branch and return this same instance. Any setting changed
                // on it, such as IgnoreCase, therefore applies to every text and image getter in
                // the class.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Setting this changes the culture for every later lookup through this class in the whole
        /// process, because the field is static.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Reading Culture has no side effect and does not force the ResourceManager to be
            // built.
            get {
                // This reports only what was assigned through the setter. While nothing has been
                // assigned it returns null, not the thread UI culture that lookups will actually
                // use.
                return resourceCulture;
            }
            // The new value takes effect at the next getter call. Strings and bitmaps already
            // handed out are not affected. For example, setting CultureInfo.InvariantCulture makes
            // every lookup read the neutral resources directly, whatever the thread's UI culture
            // is.
            set {
                // Null is accepted and restores the default behaviour of following the current
                // thread's UI culture.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each text getter asks the manager again on every read. If the name is not in the
        /// resources, GetString returns null rather than throwing. The _de, _en and _fr suffixes
        /// are part of the key, so the language comes from the property the caller picks, not from
        /// Culture.
        /// </summary>
        internal static string _00_M3DS_Methoden_de {
            get {
                // Trace with Culture left null on a thread whose UI culture is de-DE:
                // ResourceManager looks for this key in a de-DE resource set, then in de, then in
                // the neutral resources embedded in the assembly. It returns the first value it
                // finds, or null if none of them holds the key.
                return ResourceManager.GetString("_00_M3DS_Methoden_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// In the group whose names start with a two-digit number, the numbers run from 00 to 08.
        /// Numbers 01 and 02 each carry two base names, so a step number alone does not identify
        /// one key.
        /// </summary>
        internal static string _00_M3DS_Methoden_en {
            get {
                // ResourceManager keeps each resource set it has loaded, keyed by culture.
                // Repeated reads of this property therefore look the name up in that cached set
                // and do not reopen the embedded stream each time.
                return ResourceManager.GetString("_00_M3DS_Methoden_en", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three _00 properties differ only in their last segment. A caller that maps a
        /// language code to a key has to produce de, en or fr exactly, because other codes such as
        /// fr-FR match nothing and give null.
        /// </summary>
        internal static string _00_M3DS_Methoden_fr {
            get {
                // GetString throws InvalidOperationException when the value stored under this name
                // is not a string, for example if the entry held an image. The null result
                // described above applies only when the name is absent.
                return ResourceManager.GetString("_00_M3DS_Methoden_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Step 01 has a second stem, _01_M3DS_Aufbau_rechts. A name built from the step number and
        /// the Aufbau stem reaches only this one of the two.
        /// </summary>
        internal static string _01_M3DS_Aufbau_de {
            get {
                return ResourceManager.GetString("_01_M3DS_Aufbau_de", resourceCulture);
            }
        }
        
        internal static string _01_M3DS_Aufbau_en {
            get {
                return ResourceManager.GetString("_01_M3DS_Aufbau_en", resourceCulture);
            }
        }
        
        internal static string _01_M3DS_Aufbau_fr {
            get {
                return ResourceManager.GetString("_01_M3DS_Aufbau_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The extra _rechts segment sits between the stem and the language suffix. Removing the
        /// last underscore segment from this key gives _01_M3DS_Aufbau_rechts, not _01_M3DS_Aufbau.
        /// </summary>
        internal static string _01_M3DS_Aufbau_rechts_de {
            get {
                return ResourceManager.GetString("_01_M3DS_Aufbau_rechts_de", resourceCulture);
            }
        }
        
        internal static string _01_M3DS_Aufbau_rechts_en {
            get {
                return ResourceManager.GetString("_01_M3DS_Aufbau_rechts_en", resourceCulture);
            }
        }
        
        internal static string _01_M3DS_Aufbau_rechts_fr {
            get {
                return ResourceManager.GetString("_01_M3DS_Aufbau_rechts_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with step 01, step 02 has two stems, _02_M3DS_JustageBild and
        /// _02_M3DS_JustageBildMeth5, and both have all three language variants.
        /// </summary>
        internal static string _02_M3DS_JustageBild_de {
            get {
                return ResourceManager.GetString("_02_M3DS_JustageBild_de", resourceCulture);
            }
        }
        
        internal static string _02_M3DS_JustageBild_en {
            get {
                return ResourceManager.GetString("_02_M3DS_JustageBild_en", resourceCulture);
            }
        }
        
        internal static string _02_M3DS_JustageBild_fr {
            get {
                return ResourceManager.GetString("_02_M3DS_JustageBild_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here Meth5 is joined to the stem without an underscore, so splitting on underscores
        /// keeps JustageBildMeth5 as one segment. No other step in this group has a Meth5 stem.
        /// </summary>
        internal static string _02_M3DS_JustageBildMeth5_de {
            get {
                return ResourceManager.GetString("_02_M3DS_JustageBildMeth5_de", resourceCulture);
            }
        }
        
        internal static string _02_M3DS_JustageBildMeth5_en {
            get {
                return ResourceManager.GetString("_02_M3DS_JustageBildMeth5_en", resourceCulture);
            }
        }
        
        internal static string _02_M3DS_JustageBildMeth5_fr {
            get {
                return ResourceManager.GetString("_02_M3DS_JustageBildMeth5_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Step 03 has a single stem with its three language variants, and no second stem as 01 and
        /// 02 have.
        /// </summary>
        internal static string _03_M3DS_JustageWinkel_de {
            get {
                return ResourceManager.GetString("_03_M3DS_JustageWinkel_de", resourceCulture);
            }
        }
        
        internal static string _03_M3DS_JustageWinkel_en {
            get {
                return ResourceManager.GetString("_03_M3DS_JustageWinkel_en", resourceCulture);
            }
        }
        
        internal static string _03_M3DS_JustageWinkel_fr {
            get {
                return ResourceManager.GetString("_03_M3DS_JustageWinkel_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Steps 04 and 05 differ only in the segment after M3DS, 0Grad against 45Grad, and both
        /// end in ReferenzenErmittelnMeth3. A name built by swapping just that segment reaches both
        /// steps.
        /// </summary>
        internal static string _04_M3DS_0Grad_ReferenzenErmittelnMeth3_de {
            get {
                return ResourceManager.GetString("_04_M3DS_0Grad_ReferenzenErmittelnMeth3_de", resourceCulture);
            }
        }
        
        internal static string _04_M3DS_0Grad_ReferenzenErmittelnMeth3_en {
            get {
                return ResourceManager.GetString("_04_M3DS_0Grad_ReferenzenErmittelnMeth3_en", resourceCulture);
            }
        }
        
        internal static string _04_M3DS_0Grad_ReferenzenErmittelnMeth3_fr {
            get {
                return ResourceManager.GetString("_04_M3DS_0Grad_ReferenzenErmittelnMeth3_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Trace: replacing 0Grad with 45Grad and 04 with 05 in
        /// _04_M3DS_0Grad_ReferenzenErmittelnMeth3_de gives exactly this key. Changing only one of
        /// the two parts gives a name with no entry.
        /// </summary>
        internal static string _05_M3DS_45Grad_ReferenzenErmittelnMeth3_de {
            get {
                return ResourceManager.GetString("_05_M3DS_45Grad_ReferenzenErmittelnMeth3_de", resourceCulture);
            }
        }
        
        internal static string _05_M3DS_45Grad_ReferenzenErmittelnMeth3_en {
            get {
                return ResourceManager.GetString("_05_M3DS_45Grad_ReferenzenErmittelnMeth3_en", resourceCulture);
            }
        }
        
        internal static string _05_M3DS_45Grad_ReferenzenErmittelnMeth3_fr {
            get {
                return ResourceManager.GetString("_05_M3DS_45Grad_ReferenzenErmittelnMeth3_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Steps 04 through 07 all end their stem in Meth3, directly before the language suffix.
        /// </summary>
        internal static string _06_M3DS_BildSpeichernMeth3_de {
            get {
                return ResourceManager.GetString("_06_M3DS_BildSpeichernMeth3_de", resourceCulture);
            }
        }
        
        internal static string _06_M3DS_BildSpeichernMeth3_en {
            get {
                return ResourceManager.GetString("_06_M3DS_BildSpeichernMeth3_en", resourceCulture);
            }
        }
        
        internal static string _06_M3DS_BildSpeichernMeth3_fr {
            get {
                return ResourceManager.GetString("_06_M3DS_BildSpeichernMeth3_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stem is joined without underscores inside, so AuswertungMeth3 is one segment when
        /// the key is split.
        /// </summary>
        internal static string _07_M3DS_AuswertungMeth3_de {
            get {
                return ResourceManager.GetString("_07_M3DS_AuswertungMeth3_de", resourceCulture);
            }
        }
        
        internal static string _07_M3DS_AuswertungMeth3_en {
            get {
                return ResourceManager.GetString("_07_M3DS_AuswertungMeth3_en", resourceCulture);
            }
        }
        
        internal static string _07_M3DS_AuswertungMeth3_fr {
            get {
                return ResourceManager.GetString("_07_M3DS_AuswertungMeth3_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last step of the numbered group. No property with a step number above 08 exists in this
        /// class.
        /// </summary>
        internal static string _08_M3DS_Abschluss_de {
            get {
                return ResourceManager.GetString("_08_M3DS_Abschluss_de", resourceCulture);
            }
        }
        
        internal static string _08_M3DS_Abschluss_en {
            get {
                return ResourceManager.GetString("_08_M3DS_Abschluss_en", resourceCulture);
            }
        }
        
        internal static string _08_M3DS_Abschluss_fr {
            get {
                return ResourceManager.GetString("_08_M3DS_Abschluss_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each image getter fetches the object by name and casts it to Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap across {
            get {
                // GetObject resolves this key through the same culture fallback as the text
                // getters. With Culture null, a resource set for the current UI culture that held
                // an object under this name would be returned instead of the neutral one.
                object obj = ResourceManager.GetObject("across", resourceCulture);
                // A null from GetObject passes through the cast as null. A resource stored under
                // this name with a non-Bitmap type throws InvalidCastException here.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image key with no language suffix. No _de, _en or _fr property exists for this stem.
        /// </summary>
        internal static System.Drawing.Bitmap along {
            get {
                object obj = ResourceManager.GetObject("along", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The APD_ keys follow their own pattern: a category segment (BAEtype, IFtype, KOSYsize,
        /// KOSYtype), then for options an option segment, then the language suffix. The bare
        /// category form, as here, has no option segment.
        /// </summary>
        internal static string APD_BAEtype_de {
            get {
                return ResourceManager.GetString("APD_BAEtype_de", resourceCulture);
            }
        }
        
        internal static string APD_BAEtype_en {
            get {
                return ResourceManager.GetString("APD_BAEtype_en", resourceCulture);
            }
        }
        
        internal static string APD_BAEtype_fr {
            get {
                return ResourceManager.GetString("APD_BAEtype_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone APD_ stem with no option segment and all three languages. GetString returns
        /// null for it like any other key if the entry is missing.
        /// </summary>
        internal static string APD_Error_de {
            get {
                return ResourceManager.GetString("APD_Error_de", resourceCulture);
            }
        }
        
        internal static string APD_Error_en {
            get {
                return ResourceManager.GetString("APD_Error_en", resourceCulture);
            }
        }
        
        internal static string APD_Error_fr {
            get {
                return ResourceManager.GetString("APD_Error_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The IFtype category has two options below it, IF5Master128 and IF6, each with three
        /// languages.
        /// </summary>
        internal static string APD_IFtype_de {
            get {
                return ResourceManager.GetString("APD_IFtype_de", resourceCulture);
            }
        }
        
        internal static string APD_IFtype_en {
            get {
                return ResourceManager.GetString("APD_IFtype_en", resourceCulture);
            }
        }
        
        internal static string APD_IFtype_fr {
            get {
                return ResourceManager.GetString("APD_IFtype_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// IF5Master128 is one segment, so splitting on underscores yields APD, IFtype,
        /// IF5Master128 and the language code.
        /// </summary>
        internal static string APD_IFtype_IF5Master128_de {
            get {
                return ResourceManager.GetString("APD_IFtype_IF5Master128_de", resourceCulture);
            }
        }
        
        internal static string APD_IFtype_IF5Master128_en {
            get {
                return ResourceManager.GetString("APD_IFtype_IF5Master128_en", resourceCulture);
            }
        }
        
        internal static string APD_IFtype_IF5Master128_fr {
            get {
                return ResourceManager.GetString("APD_IFtype_IF5Master128_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second and last IFtype option defined in this class.
        /// </summary>
        internal static string APD_IFtype_IF6_de {
            get {
                return ResourceManager.GetString("APD_IFtype_IF6_de", resourceCulture);
            }
        }
        
        internal static string APD_IFtype_IF6_en {
            get {
                return ResourceManager.GetString("APD_IFtype_IF6_en", resourceCulture);
            }
        }
        
        internal static string APD_IFtype_IF6_fr {
            get {
                return ResourceManager.GetString("APD_IFtype_IF6_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Size options are prefixed with a type name segment: KOSY2_ and KOSY3_ variants, plus
        /// MCS. No size key has a KOSY1 or KOSY3lowcost prefix, although the type category has
        /// options with those names, so combining those types with a size gives names with no
        /// entry.
        /// </summary>
        internal static string APD_KOSYsize_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// First KOSY2 size option. The KOSY2 size set has fifteen options, each with de, en and
        /// fr.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_A1emc_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A1emc_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A1emc_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A1emc_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A1emc_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A1emc_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// A1massive is one segment. The related A1emc option above differs only in the text after
        /// A1.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_A1massive_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A1massive_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A1massive_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A1massive_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A1massive_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A1massive_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain A3 option. A3massive and A3massive_long below are separate stems, not variants of
        /// this one.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_A3_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A3_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A3_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// KOSY2 has both A3massive and A3massive_long, while KOSY3 has only A3massive_long. Trace:
        /// swapping KOSY2 for KOSY3 in APD_KOSYsize_KOSY2_A3massive_de gives a name with no entry,
        /// so GetString returns null.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_A3massive_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3massive_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A3massive_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3massive_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A3massive_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3massive_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here _long is a further option segment placed before the language suffix; it is not a
        /// language code. Code that strips only the last segment gets
        /// APD_KOSYsize_KOSY2_A3massive_long as the stem.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_A3massive_long_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3massive_long_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A3massive_long_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3massive_long_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A3massive_long_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A3massive_long_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain A4 option. KOSY3 has this option as well.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_A4_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A4_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A4_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A4_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A4_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A4_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// KOSY3 has no A4massive option. Swapping the type prefix in this key gives a name that
        /// GetString answers with null.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_A4massive_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A4massive_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A4massive_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A4massive_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A4massive_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A4massive_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// A5 is the last numbered paper-style option in the KOSY2 set. KOSY3 has it too.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_A5_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A5_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A5_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A5_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_A5_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_A5_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two custom options exist per type: custom in lowercase, and PortalCustom. They are
        /// distinct keys, and with case-sensitive matching Custom would match neither.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_custom_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_custom_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_custom_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_custom_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_custom_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_custom_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Portal options are 300, 600, 900 and 1200, plus A1 and Custom. The members are
        /// listed in text order, so Portal1200 comes before Portal300.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_Portal1200_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal1200_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal1200_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal1200_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal1200_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal1200_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// In numeric order this is the smallest Portal size, even though it appears after
        /// Portal1200 in the listing.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_Portal300_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal300_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal300_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal300_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal300_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal300_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Portal600 has the same three language variants as the other Portal options.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_Portal600_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal600_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal600_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal600_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal600_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal600_fr", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal900_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal900_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal900_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal900_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_Portal900_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_Portal900_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// PortalA1 joins a letter-number size to the Portal prefix with no underscore, unlike the
        /// separate A1emc and A1massive options.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_PortalA1_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_PortalA1_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_PortalA1_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_PortalA1_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_PortalA1_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_PortalA1_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Capital C here, whereas the non-portal custom option is lowercase. Both spellings are
        /// needed exactly as written.
        /// </summary>
        internal static string APD_KOSYsize_KOSY2_PortalCustom_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_PortalCustom_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_PortalCustom_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_PortalCustom_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY2_PortalCustom_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY2_PortalCustom_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The KOSY3 size set repeats the KOSY2 option names except A3massive and A4massive, giving
        /// thirteen options.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_A1emc_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A1emc_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A1emc_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A1emc_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A1emc_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A1emc_fr", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A1massive_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A1massive_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A1massive_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A1massive_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A1massive_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A1massive_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same A3 option as in the KOSY2 set, under the KOSY3 prefix.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_A3_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A3_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A3_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A3_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A3_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A3_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only A3 massive option in the KOSY3 set. The shorter A3massive form exists only
        /// under KOSY2.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_A3massive_long_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A3massive_long_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A3massive_long_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A3massive_long_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A3massive_long_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A3massive_long_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain A4 under KOSY3. Its massive counterpart is not defined.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_A4_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A4_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A4_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A4_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A4_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A4_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// A5 under KOSY3, matching the KOSY2 option of the same name.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_A5_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A5_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A5_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A5_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_A5_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_A5_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lowercase custom, as in the KOSY2 set.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_custom_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_custom_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_custom_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_custom_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_custom_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_custom_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The KOSY3 Portal options mirror the KOSY2 ones, 300 through 1200 plus A1 and Custom, in
        /// the same text order.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_Portal1200_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal1200_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal1200_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal1200_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal1200_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal1200_fr", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal300_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal300_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal300_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal300_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal300_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal300_fr", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal600_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal600_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal600_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal600_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal600_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal600_fr", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal900_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal900_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal900_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal900_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_Portal900_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_Portal900_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// PortalA1 under KOSY3, with its three languages.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_PortalA1_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_PortalA1_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_PortalA1_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_PortalA1_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_PortalA1_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_PortalA1_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last KOSY3 size option, PortalCustom with a capital C.
        /// </summary>
        internal static string APD_KOSYsize_KOSY3_PortalCustom_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_PortalCustom_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_PortalCustom_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_PortalCustom_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_KOSY3_PortalCustom_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_KOSY3_PortalCustom_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MCS size has no option segment after MCS, unlike the KOSY2 and KOSY3 sizes, which
        /// always add one.
        /// </summary>
        internal static string APD_KOSYsize_MCS_de {
            get {
                return ResourceManager.GetString("APD_KOSYsize_MCS_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_MCS_en {
            get {
                return ResourceManager.GetString("APD_KOSYsize_MCS_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYsize_MCS_fr {
            get {
                return ResourceManager.GetString("APD_KOSYsize_MCS_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The type category has five options below it: KOSY1, KOSY2, KOSY3, KOSY3lowcost and MCS.
        /// </summary>
        internal static string APD_KOSYtype_de {
            get {
                return ResourceManager.GetString("APD_KOSYtype_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_en {
            get {
                return ResourceManager.GetString("APD_KOSYtype_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_fr {
            get {
                return ResourceManager.GetString("APD_KOSYtype_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// KOSY1 appears only as a type. No size key carries a KOSY1 prefix.
        /// </summary>
        internal static string APD_KOSYtype_KOSY1_de {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY1_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_KOSY1_en {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY1_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_KOSY1_fr {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY1_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// KOSY2 as a type. Its sizes are the APD_KOSYsize_KOSY2_ keys above.
        /// </summary>
        internal static string APD_KOSYtype_KOSY2_de {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY2_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_KOSY2_en {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY2_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_KOSY2_fr {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY2_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// KOSY3 as a type. Its sizes are the APD_KOSYsize_KOSY3_ keys above.
        /// </summary>
        internal static string APD_KOSYtype_KOSY3_de {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY3_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_KOSY3_en {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY3_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_KOSY3_fr {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY3_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// KOSY3lowcost is a single segment, so splitting on underscores yields KOSY3lowcost, not
        /// KOSY3 followed by an option. No size key uses this prefix.
        /// </summary>
        internal static string APD_KOSYtype_KOSY3lowcost_de {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY3lowcost_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_KOSY3lowcost_en {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY3lowcost_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_KOSY3lowcost_fr {
            get {
                return ResourceManager.GetString("APD_KOSYtype_KOSY3lowcost_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// MCS appears both here as a type and above as a size, under different category segments,
        /// so the two keys never collide.
        /// </summary>
        internal static string APD_KOSYtype_MCS_de {
            get {
                return ResourceManager.GetString("APD_KOSYtype_MCS_de", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_MCS_en {
            get {
                return ResourceManager.GetString("APD_KOSYtype_MCS_en", resourceCulture);
            }
        }
        
        internal static string APD_KOSYtype_MCS_fr {
            get {
                return ResourceManager.GetString("APD_KOSYtype_MCS_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Save is a standalone APD_ stem with three languages.
        /// </summary>
        internal static string APD_Save_de {
            get {
                return ResourceManager.GetString("APD_Save_de", resourceCulture);
            }
        }
        
        internal static string APD_Save_en {
            get {
                return ResourceManager.GetString("APD_Save_en", resourceCulture);
            }
        }
        
        internal static string APD_Save_fr {
            get {
                return ResourceManager.GetString("APD_Save_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// APD_SaveAs is its own stem, not APD_Save plus a suffix, because the name continues
        /// without an underscore. A prefix match on APD_Save also matches these keys.
        /// </summary>
        internal static string APD_SaveAs_de {
            get {
                return ResourceManager.GetString("APD_SaveAs_de", resourceCulture);
            }
        }
        
        internal static string APD_SaveAs_en {
            get {
                return ResourceManager.GetString("APD_SaveAs_en", resourceCulture);
            }
        }
        
        internal static string APD_SaveAs_fr {
            get {
                return ResourceManager.GetString("APD_SaveAs_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the APD_ stems, with the usual three language variants.
        /// </summary>
        internal static string APD_Welcome_de {
            get {
                return ResourceManager.GetString("APD_Welcome_de", resourceCulture);
            }
        }
        
        internal static string APD_Welcome_en {
            get {
                return ResourceManager.GetString("APD_Welcome_en", resourceCulture);
            }
        }
        
        internal static string APD_Welcome_fr {
            get {
                return ResourceManager.GetString("APD_Welcome_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// This image and the texts below share the base name Aufmass. Only the language suffix
        /// tells the image key apart from the text keys, so renaming one of them breaks the link
        /// between picture and caption.
        /// </summary>
        internal static System.Drawing.Bitmap Aufmass {
            get {
                // The image key is the bare stem, and the captions append a language suffix. A
                // caller that wants both builds the image name by dropping the suffix from a
                // caption key.
                object obj = ResourceManager.GetObject("Aufmass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Aufmass_de {
            get {
                return ResourceManager.GetString("Aufmass_de", resourceCulture);
            }
        }
        
        internal static string Aufmass_en {
            get {
                return ResourceManager.GetString("Aufmass_en", resourceCulture);
            }
        }
        
        internal static string Aufmass_fr {
            get {
                return ResourceManager.GetString("Aufmass_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image-only key. No text property shares this stem.
        /// </summary>
        internal static System.Drawing.Bitmap b_g_Handrad_1_4 {
            get {
                object obj = ResourceManager.GetObject("b_g_Handrad_1_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Among the BAE_ image keys, BAE_3D_Abtaster, BAE_BLDC and BAE_Os_Kpl have no text
        /// properties. BAE_Cachse, BAE_DR, BAE_HpCachse, BAE_Osada, BAE_SF and BAE_Universal each
        /// have an image and de, en and fr texts.
        /// </summary>
        internal static System.Drawing.Bitmap BAE_3D_Abtaster {
            get {
                object obj = ResourceManager.GetObject("BAE_3D_Abtaster", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BAE_BLDC {
            get {
                object obj = ResourceManager.GetObject("BAE_BLDC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The image key is the stem, and the three captions below append the language suffix.
        /// </summary>
        internal static System.Drawing.Bitmap BAE_Cachse {
            get {
                object obj = ResourceManager.GetObject("BAE_Cachse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BAE_Cachse_de {
            get {
                return ResourceManager.GetString("BAE_Cachse_de", resourceCulture);
            }
        }
        
        internal static string BAE_Cachse_en {
            get {
                return ResourceManager.GetString("BAE_Cachse_en", resourceCulture);
            }
        }
        
        internal static string BAE_Cachse_fr {
            get {
                return ResourceManager.GetString("BAE_Cachse_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image plus three texts under the stem BAE_DR.
        /// </summary>
        internal static System.Drawing.Bitmap BAE_DR {
            get {
                object obj = ResourceManager.GetObject("BAE_DR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BAE_DR_de {
            get {
                return ResourceManager.GetString("BAE_DR_de", resourceCulture);
            }
        }
        
        internal static string BAE_DR_en {
            get {
                return ResourceManager.GetString("BAE_DR_en", resourceCulture);
            }
        }
        
        internal static string BAE_DR_fr {
            get {
                return ResourceManager.GetString("BAE_DR_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// BAE_HpCachse is its own stem. A prefix match on BAE_Cachse does not include it, but a
        /// search for the text Cachse anywhere in the key matches both.
        /// </summary>
        internal static System.Drawing.Bitmap BAE_HpCachse {
            get {
                object obj = ResourceManager.GetObject("BAE_HpCachse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BAE_HpCachse_de {
            get {
                return ResourceManager.GetString("BAE_HpCachse_de", resourceCulture);
            }
        }
        
        internal static string BAE_HpCachse_en {
            get {
                return ResourceManager.GetString("BAE_HpCachse_en", resourceCulture);
            }
        }
        
        internal static string BAE_HpCachse_fr {
            get {
                return ResourceManager.GetString("BAE_HpCachse_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// BAE_Os_Kpl and BAE_Osada start with the same letters but are separate stems, and only
        /// BAE_Osada has texts.
        /// </summary>
        internal static System.Drawing.Bitmap BAE_Os_Kpl {
            get {
                object obj = ResourceManager.GetObject("BAE_Os_Kpl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image plus three texts under the stem BAE_Osada.
        /// </summary>
        internal static System.Drawing.Bitmap BAE_Osada {
            get {
                object obj = ResourceManager.GetObject("BAE_Osada", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BAE_Osada_de {
            get {
                return ResourceManager.GetString("BAE_Osada_de", resourceCulture);
            }
        }
        
        internal static string BAE_Osada_en {
            get {
                return ResourceManager.GetString("BAE_Osada_en", resourceCulture);
            }
        }
        
        internal static string BAE_Osada_fr {
            get {
                return ResourceManager.GetString("BAE_Osada_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image plus three texts under the stem BAE_SF.
        /// </summary>
        internal static System.Drawing.Bitmap BAE_SF {
            get {
                object obj = ResourceManager.GetObject("BAE_SF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BAE_SF_de {
            get {
                return ResourceManager.GetString("BAE_SF_de", resourceCulture);
            }
        }
        
        internal static string BAE_SF_en {
            get {
                return ResourceManager.GetString("BAE_SF_en", resourceCulture);
            }
        }
        
        internal static string BAE_SF_fr {
            get {
                return ResourceManager.GetString("BAE_SF_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last BAE_ stem with an image and three texts.
        /// </summary>
        internal static System.Drawing.Bitmap BAE_Universal {
            get {
                object obj = ResourceManager.GetObject("BAE_Universal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BAE_Universal_de {
            get {
                return ResourceManager.GetString("BAE_Universal_de", resourceCulture);
            }
        }
        
        internal static string BAE_Universal_en {
            get {
                return ResourceManager.GetString("BAE_Universal_en", resourceCulture);
            }
        }
        
        internal static string BAE_Universal_fr {
            get {
                return ResourceManager.GetString("BAE_Universal_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts with BAE but continues without an underscore, so a filter on the BAE_
        /// prefix skips it. It has no texts.
        /// </summary>
        internal static System.Drawing.Bitmap BAE10K_mit_Absaug_Orig {
            get {
                object obj = ResourceManager.GetObject("BAE10K_mit_Absaug_Orig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image plus three texts. Bahn_offen below has four texts, because it adds a de1 key.
        /// </summary>
        internal static System.Drawing.Bitmap Bahn_geschlossen {
            get {
                object obj = ResourceManager.GetObject("Bahn_geschlossen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bahn_geschlossen_de {
            get {
                return ResourceManager.GetString("Bahn_geschlossen_de", resourceCulture);
            }
        }
        
        internal static string Bahn_geschlossen_en {
            get {
                return ResourceManager.GetString("Bahn_geschlossen_en", resourceCulture);
            }
        }
        
        internal static string Bahn_geschlossen_fr {
            get {
                return ResourceManager.GetString("Bahn_geschlossen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image key for the Bahn_offen stem, which has the text keys _de, _de1, _en and _fr.
        /// </summary>
        internal static System.Drawing.Bitmap Bahn_offen {
            get {
                object obj = ResourceManager.GetObject("Bahn_offen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bahn_offen_de {
            get {
                return ResourceManager.GetString("Bahn_offen_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in de1 instead of de. Code that builds the key from a language code will
        /// never reach it.
        /// </summary>
        internal static string Bahn_offen_de1 {
            get {
                return ResourceManager.GetString("Bahn_offen_de1", resourceCulture);
            }
        }
        
        /// <summary>
        /// English caption for Bahn_offen. It is unaffected by the extra de1 entry.
        /// </summary>
        internal static string Bahn_offen_en {
            get {
                return ResourceManager.GetString("Bahn_offen_en", resourceCulture);
            }
        }
        
        internal static string Bahn_offen_fr {
            get {
                return ResourceManager.GetString("Bahn_offen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Bahnkorrektur options Aussen, Innen, Keine, Links and Rechts each have an image and
        /// three texts. The bare stem and the options autom and Automatisch have texts only.
        /// </summary>
        internal static System.Drawing.Bitmap Bahnkorrektur_Aussen {
            get {
                object obj = ResourceManager.GetObject("Bahnkorrektur_Aussen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bahnkorrektur_Aussen_de {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Aussen_de", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Aussen_en {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Aussen_en", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Aussen_fr {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Aussen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// autom and Automatisch are two distinct stems, each with three texts and no image. A name
        /// built with one never reaches the other.
        /// </summary>
        internal static string Bahnkorrektur_autom_de {
            get {
                return ResourceManager.GetString("Bahnkorrektur_autom_de", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_autom_en {
            get {
                return ResourceManager.GetString("Bahnkorrektur_autom_en", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_autom_fr {
            get {
                return ResourceManager.GetString("Bahnkorrektur_autom_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The longer of the two automatic stems. Neither has an image property.
        /// </summary>
        internal static string Bahnkorrektur_Automatisch_de {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Automatisch_de", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Automatisch_en {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Automatisch_en", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Automatisch_fr {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Automatisch_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bare stem has texts but no image. A GetObject call for the name Bahnkorrektur would
        /// return null, and a cast to Bitmap passes that null through.
        /// </summary>
        internal static string Bahnkorrektur_de {
            get {
                return ResourceManager.GetString("Bahnkorrektur_de", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_en {
            get {
                return ResourceManager.GetString("Bahnkorrektur_en", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_fr {
            get {
                return ResourceManager.GetString("Bahnkorrektur_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image plus three texts for the Innen option.
        /// </summary>
        internal static System.Drawing.Bitmap Bahnkorrektur_Innen {
            get {
                object obj = ResourceManager.GetObject("Bahnkorrektur_Innen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bahnkorrektur_Innen_de {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Innen_de", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Innen_en {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Innen_en", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Innen_fr {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Innen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keine is capitalised here, while Drehen_Bahnkorrektur_keine further down is lowercase.
        /// They are different stems and different keys.
        /// </summary>
        internal static System.Drawing.Bitmap Bahnkorrektur_Keine {
            get {
                object obj = ResourceManager.GetObject("Bahnkorrektur_Keine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bahnkorrektur_Keine_de {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Keine_de", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Keine_en {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Keine_en", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Keine_fr {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Keine_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image plus three texts for the Links option.
        /// </summary>
        internal static System.Drawing.Bitmap Bahnkorrektur_Links {
            get {
                object obj = ResourceManager.GetObject("Bahnkorrektur_Links", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bahnkorrektur_Links_de {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Links_de", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Links_en {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Links_en", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Links_fr {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Links_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image plus three texts for the Rechts option, the last of the five Bahnkorrektur options
        /// that have images.
        /// </summary>
        internal static System.Drawing.Bitmap Bahnkorrektur_Rechts {
            get {
                object obj = ResourceManager.GetObject("Bahnkorrektur_Rechts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bahnkorrektur_Rechts_de {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Rechts_de", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Rechts_en {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Rechts_en", resourceCulture);
            }
        }
        
        internal static string Bahnkorrektur_Rechts_fr {
            get {
                return ResourceManager.GetString("Bahnkorrektur_Rechts_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Bearb_ images have no language suffix and no matching text properties.
        /// </summary>
        internal static System.Drawing.Bitmap Bearb_BspSchiffliXYZ_200x12 {
            get {
                object obj = ResourceManager.GetObject("Bearb_BspSchiffliXYZ_200x12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bearb_MatHart_160x80 {
            get {
                object obj = ResourceManager.GetObject("Bearb_MatHart_160x80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bearb_MatMittel_160x80 {
            get {
                object obj = ResourceManager.GetObject("Bearb_MatMittel_160x80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bearb_MatWeich_160x80 {
            get {
                object obj = ResourceManager.GetObject("Bearb_MatWeich_160x80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bearb_WerkzSet_160x80 {
            get {
                object obj = ResourceManager.GetObject("Bearb_WerkzSet_160x80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The Bediengrundlagen series runs from 1 to 13, and each number has an image and texts.
        /// Numbers 5, 6, 7 and 13 also have _e and _fr1 image variants.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_1 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_1_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_1_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_1_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_1_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_1_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_1_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Listed after _1 and before _2 because members are in text order. Numeric order has to
        /// come from parsing the number in the key.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_10 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_10_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_10_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_10_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_10_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_10_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_10_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_11 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_11_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_11_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_11_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_11_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_11_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_11_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_12 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_12_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_12_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_12_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_12_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_12_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_12_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_13 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_13_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_13_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry carries the suffix _e and is a Bitmap. The texts next to it use _de, _en and
        /// _fr, so the _e suffix here marks an image variant, not an English text.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_13_e {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_13_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_13_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_13_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_13_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_13_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// An image variant suffixed fr1. It sits beside the Bediengrundlagen_13_fr text, which is
        /// a separate key.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_13_fr1 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_13_fr1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Number 2 has only the base image and de, en, fr texts, with no _e or _fr1 image.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_2 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_2_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_2_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_2_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_2_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_2_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_2_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_3 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_3_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_3_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_3_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_3_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_3_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_3_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_4 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_4_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_4_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_4_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_4_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_4_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_4_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_5 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_5_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_5_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image variant with the suffix _e, the same pattern as Bediengrundlagen_13_e. It is a
        /// Bitmap, so reading it through GetString would throw InvalidOperationException.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_5_e {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_5_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_5_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_5_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_5_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_5_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image variant with the suffix fr1, distinct from the Bediengrundlagen_5_fr text key.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_5_fr1 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_5_fr1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_6 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_6_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_6_de", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_6_e {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_6_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_6_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_6_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_6_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_6_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_6_fr1 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_6_fr1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_7 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_7_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_7_de", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_7_e {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_7_e", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_7_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_7_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_7_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_7_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_7_fr1 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_7_fr1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_8 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_8_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_8_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_8_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_8_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_8_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_8_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_9 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_9_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_9_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_9_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_9_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_9_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_9_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Bediengrundlagen_Dr series runs from 1 to 10, each with an image and three texts,
        /// and none has _e or _fr1 variants.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_1 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_1_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_1_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_1_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_1_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_1_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_1_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Listed between _1 and _2 because of text order. It is the highest number in this series.
        /// </summary>
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_10 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_10_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_10_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_10_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_10_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_10_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_10_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_2 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_2_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_2_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_2_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_2_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_2_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_2_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_3 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_3_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_3_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_3_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_3_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_3_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_3_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_4 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_4_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_4_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_4_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_4_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_4_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_4_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_5 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_5_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_5_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_5_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_5_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_5_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_5_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_6 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_6_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_6_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_6_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_6_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_6_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_6_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_7 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_7_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_7_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_7_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_7_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_7_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_7_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_8 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_8_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_8_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_8_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_8_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_8_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_8_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bediengrundlagen_Dr_9 {
            get {
                object obj = ResourceManager.GetObject("Bediengrundlagen_Dr_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bediengrundlagen_Dr_9_de {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_9_de", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_9_en {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_9_en", resourceCulture);
            }
        }
        
        internal static string Bediengrundlagen_Dr_9_fr {
            get {
                return ResourceManager.GetString("Bediengrundlagen_Dr_9_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Bohren has an image and three texts. Bohren_Spanentl below has texts only.
        /// </summary>
        internal static System.Drawing.Bitmap Bohren {
            get {
                object obj = ResourceManager.GetObject("Bohren", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bohren_de {
            get {
                return ResourceManager.GetString("Bohren_de", resourceCulture);
            }
        }
        
        internal static string Bohren_en {
            get {
                return ResourceManager.GetString("Bohren_en", resourceCulture);
            }
        }
        
        internal static string Bohren_fr {
            get {
                return ResourceManager.GetString("Bohren_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. Since no image is stored under this stem, code that pairs stems with images
        /// gets null.
        /// </summary>
        internal static string Bohren_Spanentl_de {
            get {
                return ResourceManager.GetString("Bohren_Spanentl_de", resourceCulture);
            }
        }
        
        internal static string Bohren_Spanentl_en {
            get {
                return ResourceManager.GetString("Bohren_Spanentl_en", resourceCulture);
            }
        }
        
        internal static string Bohren_Spanentl_fr {
            get {
                return ResourceManager.GetString("Bohren_Spanentl_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Bohrer, ending in r, is a different stem from Bohren, so these images do not pair with
        /// the Bohren texts by name.
        /// </summary>
        internal static System.Drawing.Bitmap Bohrer_ZylinderKonus {
            get {
                object obj = ResourceManager.GetObject("Bohrer_ZylinderKonus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bohrer_Zylindrisch {
            get {
                object obj = ResourceManager.GetObject("Bohrer_Zylindrisch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The image for this stem is stored as Bohrstahl_DIN_4974R, whose suffix is not a language
        /// code. Dropping the language suffix from this key gives Bohrstahl, and no image exists
        /// under that name.
        /// </summary>
        internal static string Bohrstahl_de {
            get {
                return ResourceManager.GetString("Bohrstahl_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image-only key. Its DIN segment is separated by underscores, unlike
        /// Einstechstahl_DIN4981R further down.
        /// </summary>
        internal static System.Drawing.Bitmap Bohrstahl_DIN_4974R {
            get {
                object obj = ResourceManager.GetObject("Bohrstahl_DIN_4974R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bohrstahl_en {
            get {
                return ResourceManager.GetString("Bohrstahl_en", resourceCulture);
            }
        }
        
        internal static string Bohrstahl_fr {
            get {
                return ResourceManager.GetString("Bohrstahl_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The image key is spelled BohrZyklus with a capital Z, but the text keys below spell it
        /// Bohrzyklus. ResourceManager matches names case-sensitively by default, so neither
        /// spelling finds the other.
        /// </summary>
        internal static System.Drawing.Bitmap BohrZyklus_Kein {
            get {
                object obj = ResourceManager.GetObject("BohrZyklus_Kein", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bohrzyklus_Kein_de {
            get {
                return ResourceManager.GetString("Bohrzyklus_Kein_de", resourceCulture);
            }
        }
        
        internal static string Bohrzyklus_Kein_en {
            get {
                return ResourceManager.GetString("Bohrzyklus_Kein_en", resourceCulture);
            }
        }
        
        internal static string Bohrzyklus_Kein_fr {
            get {
                return ResourceManager.GetString("Bohrzyklus_Kein_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap BohrZyklus_Kurz {
            get {
                object obj = ResourceManager.GetObject("BohrZyklus_Kurz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bohrzyklus_Kurz_de {
            get {
                return ResourceManager.GetString("Bohrzyklus_Kurz_de", resourceCulture);
            }
        }
        
        internal static string Bohrzyklus_Kurz_en {
            get {
                return ResourceManager.GetString("Bohrzyklus_Kurz_en", resourceCulture);
            }
        }
        
        internal static string Bohrzyklus_Kurz_fr {
            get {
                return ResourceManager.GetString("Bohrzyklus_Kurz_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap BohrZyklus_Rueckzug {
            get {
                object obj = ResourceManager.GetObject("BohrZyklus_Rueckzug", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bohrzyklus_Rueckzug_de {
            get {
                return ResourceManager.GetString("Bohrzyklus_Rueckzug_de", resourceCulture);
            }
        }
        
        internal static string Bohrzyklus_Rueckzug_en {
            get {
                return ResourceManager.GetString("Bohrzyklus_Rueckzug_en", resourceCulture);
            }
        }
        
        internal static string Bohrzyklus_Rueckzug_fr {
            get {
                return ResourceManager.GetString("Bohrzyklus_Rueckzug_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image-only key with no language variants.
        /// </summary>
        internal static System.Drawing.Bitmap CD_Label_BackGround {
            get {
                object obj = ResourceManager.GetObject("CD_Label_BackGround", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This series runs from 1 to 8, each number with an image and three texts.
        /// </summary>
        internal static System.Drawing.Bitmap CAD_CAM_im_Dialog_1 {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_im_Dialog_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_CAM_im_Dialog_1_de {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_1_de", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_1_en {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_1_en", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_1_fr {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_1_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_CAM_im_Dialog_2 {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_im_Dialog_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_CAM_im_Dialog_2_de {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_2_de", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_2_en {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_2_en", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_2_fr {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_2_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_CAM_im_Dialog_3 {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_im_Dialog_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_CAM_im_Dialog_3_de {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_3_de", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_3_en {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_3_en", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_3_fr {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_3_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_CAM_im_Dialog_4 {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_im_Dialog_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_CAM_im_Dialog_4_de {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_4_de", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_4_en {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_4_en", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_4_fr {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_4_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_CAM_im_Dialog_5 {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_im_Dialog_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_CAM_im_Dialog_5_de {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_5_de", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_5_en {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_5_en", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_5_fr {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_5_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_CAM_im_Dialog_6 {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_im_Dialog_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_CAM_im_Dialog_6_de {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_6_de", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_6_en {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_6_en", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_6_fr {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_6_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_CAM_im_Dialog_7 {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_im_Dialog_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_CAM_im_Dialog_7_de {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_7_de", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_7_en {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_7_en", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_7_fr {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_7_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_CAM_im_Dialog_8 {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_im_Dialog_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_CAM_im_Dialog_8_de {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_8_de", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_8_en {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_8_en", resourceCulture);
            }
        }
        
        internal static string CAD_CAM_im_Dialog_8_fr {
            get {
                return ResourceManager.GetString("CAD_CAM_im_Dialog_8_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only. CAD_NEU, CNC_NEU and Drehen_Neu are separate keys, and the last one writes
        /// Neu in mixed case.
        /// </summary>
        internal static System.Drawing.Bitmap CAD_CAM_NEU {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_NEU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only. The neighbouring CNC_Oeffnen and Drehen_Oeffnen are separate keys.
        /// </summary>
        internal static System.Drawing.Bitmap CAD_CAM_Oeffnen {
            get {
                object obj = ResourceManager.GetObject("CAD_CAM_Oeffnen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only, and a different key from CAD_CAM_NEU above.
        /// </summary>
        internal static System.Drawing.Bitmap CAD_NEU {
            get {
                object obj = ResourceManager.GetObject("CAD_NEU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This series runs from 1 to 12, each number with an image and three texts. Numbers 10, 11
        /// and 12 are listed before 2.
        /// </summary>
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_1 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_1_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_1_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_1_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_1_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_1_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_1_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two-digit member of the series, placed after 1 in text order.
        /// </summary>
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_10 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_10_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_10_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_10_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_10_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_10_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_10_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_11 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_11_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_11_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_11_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_11_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_11_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_11_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_12 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_12_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_12_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_12_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_12_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_12_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_12_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_2 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_2_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_2_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_2_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_2_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_2_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_2_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_3 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_3_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_3_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_3_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_3_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_3_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_3_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_4 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_4_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_4_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_4_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_4_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_4_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_4_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_5 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_5_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_5_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_5_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_5_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_5_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_5_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_6 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_6_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_6_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_6_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_6_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_6_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_6_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_7 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_7_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_7_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_7_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_7_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_7_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_7_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_8 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_8_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_8_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_8_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_8_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_8_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_8_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CAD_Zeichnen_mit_nccad_9 {
            get {
                object obj = ResourceManager.GetObject("CAD_Zeichnen_mit_nccad_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_9_de {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_9_de", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_9_en {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_9_en", resourceCulture);
            }
        }
        
        internal static string CAD_Zeichnen_mit_nccad_9_fr {
            get {
                return ResourceManager.GetString("CAD_Zeichnen_mit_nccad_9_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// This series runs from 1 to 8, each number with an image and three texts.
        /// </summary>
        internal static System.Drawing.Bitmap CADCAMprogrammierung_Dr_1 {
            get {
                object obj = ResourceManager.GetObject("CADCAMprogrammierung_Dr_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_1_de {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_1_de", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_1_en {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_1_en", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_1_fr {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_1_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CADCAMprogrammierung_Dr_2 {
            get {
                object obj = ResourceManager.GetObject("CADCAMprogrammierung_Dr_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_2_de {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_2_de", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_2_en {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_2_en", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_2_fr {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_2_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CADCAMprogrammierung_Dr_3 {
            get {
                object obj = ResourceManager.GetObject("CADCAMprogrammierung_Dr_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_3_de {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_3_de", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_3_en {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_3_en", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_3_fr {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_3_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CADCAMprogrammierung_Dr_4 {
            get {
                object obj = ResourceManager.GetObject("CADCAMprogrammierung_Dr_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_4_de {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_4_de", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_4_en {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_4_en", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_4_fr {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_4_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CADCAMprogrammierung_Dr_5 {
            get {
                object obj = ResourceManager.GetObject("CADCAMprogrammierung_Dr_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_5_de {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_5_de", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_5_en {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_5_en", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_5_fr {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_5_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CADCAMprogrammierung_Dr_6 {
            get {
                object obj = ResourceManager.GetObject("CADCAMprogrammierung_Dr_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_6_de {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_6_de", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_6_en {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_6_en", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_6_fr {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_6_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CADCAMprogrammierung_Dr_7 {
            get {
                object obj = ResourceManager.GetObject("CADCAMprogrammierung_Dr_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_7_de {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_7_de", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_7_en {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_7_en", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_7_fr {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_7_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CADCAMprogrammierung_Dr_8 {
            get {
                object obj = ResourceManager.GetObject("CADCAMprogrammierung_Dr_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_8_de {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_8_de", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_8_en {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_8_en", resourceCulture);
            }
        }
        
        internal static string CADCAMprogrammierung_Dr_8_fr {
            get {
                return ResourceManager.GetString("CADCAMprogrammierung_Dr_8_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap cara_logo {
            get {
                object obj = ResourceManager.GetObject("cara_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CC_D6000E {
            get {
                object obj = ResourceManager.GetObject("CC_D6000E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CCF1200 {
            get {
                object obj = ResourceManager.GetObject("CCF1200", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CNC_NEU {
            get {
                object obj = ResourceManager.GetObject("CNC_NEU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CNC_Oeffnen {
            get {
                object obj = ResourceManager.GetObject("CNC_Oeffnen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The Dialogbild_ images have no text properties under the same stems.
        /// </summary>
        internal static System.Drawing.Bitmap Dialogbild_Drehen_Abstechen {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Drehen_Abstechen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Drehen_AusspannP {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Drehen_AusspannP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Drehen_Bogen {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Drehen_Bogen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Drehen_Gerade {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Drehen_Gerade", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Drehen_GewindeAu {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Drehen_GewindeAu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Drehen_GewindeIn {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Drehen_GewindeIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Uses the short Fr segment, while the neighbouring Dialogbild keys use Fraes or Fraesen.
        /// Each key has to be written exactly.
        /// </summary>
        internal static System.Drawing.Bitmap Dialogbild_Fr_Zahnrad_Neutr {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fr_Zahnrad_Neutr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Dialogbild_Fraes_ and Dialogbild_Fraesen_ are two prefixes used side by side. A filter
        /// on Dialogbild_Fraes_ with the trailing underscore leaves out the Fraesen keys.
        /// </summary>
        internal static System.Drawing.Bitmap Dialogbild_Fraes_3Dpoly {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraes_3Dpoly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraes_EllipseH {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraes_EllipseH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraes_TangAussO {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraes_TangAussO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraes_TangenteO {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraes_TangenteO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraes_TangInnO {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraes_TangInnO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// First key under the Dialogbild_Fraesen_ prefix.
        /// </summary>
        internal static System.Drawing.Bitmap Dialogbild_Fraesen_Ausspann {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraesen_Ausspann", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraesen_BogenW {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraesen_BogenW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraesen_GeradeW {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraesen_GeradeW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraesen_Gewinde {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraesen_Gewinde", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraesen_KurveApp {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraesen_KurveApp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraesen_KurveInt {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraesen_KurveInt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dialogbild_Fraesen_Langloch {
            get {
                object obj = ResourceManager.GetObject("Dialogbild_Fraesen_Langloch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// No text property shares this stem. The EinstechAbstech_links and _rechts texts further
        /// down use a different stem and lowercase side names.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_AbstechLinks {
            get {
                object obj = ResourceManager.GetObject("Drehen_AbstechLinks", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Drehen_AbstechRechts {
            get {
                object obj = ResourceManager.GetObject("Drehen_AbstechRechts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image plus three texts. Drehen_Bahnkorrektur_keine below has texts only.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_Bahnkorrektur {
            get {
                object obj = ResourceManager.GetObject("Drehen_Bahnkorrektur", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehen_Bahnkorrektur_de {
            get {
                return ResourceManager.GetString("Drehen_Bahnkorrektur_de", resourceCulture);
            }
        }
        
        internal static string Drehen_Bahnkorrektur_en {
            get {
                return ResourceManager.GetString("Drehen_Bahnkorrektur_en", resourceCulture);
            }
        }
        
        internal static string Drehen_Bahnkorrektur_fr {
            get {
                return ResourceManager.GetString("Drehen_Bahnkorrektur_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only, with a lowercase keine, unlike the capitalised Bahnkorrektur_Keine stem
        /// above.
        /// </summary>
        internal static string Drehen_Bahnkorrektur_keine_de {
            get {
                return ResourceManager.GetString("Drehen_Bahnkorrektur_keine_de", resourceCulture);
            }
        }
        
        internal static string Drehen_Bahnkorrektur_keine_en {
            get {
                return ResourceManager.GetString("Drehen_Bahnkorrektur_keine_en", resourceCulture);
            }
        }
        
        internal static string Drehen_Bahnkorrektur_keine_fr {
            get {
                return ResourceManager.GetString("Drehen_Bahnkorrektur_keine_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only. The trailing 1 is part of the key, and no name without it is defined here.
        /// DXFimport further down is a separate key.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_DXF_Import1 {
            get {
                object obj = ResourceManager.GetObject("Drehen_DXF_Import1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only. The Hauptspindel_EinAus texts further down use a different stem, so no
        /// naming rule links the two.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_Hauptspindel_Ein {
            get {
                object obj = ResourceManager.GetObject("Drehen_Hauptspindel_Ein", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only, the Spg variant of the key above.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_Hauptspindel_EinSpg {
            get {
                object obj = ResourceManager.GetObject("Drehen_Hauptspindel_EinSpg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The image and the texts share this stem. Drehen_rechts_links is the mirrored stem, with
        /// its own image and texts.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_links_rechts {
            get {
                object obj = ResourceManager.GetObject("Drehen_links_rechts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehen_links_rechts_de {
            get {
                return ResourceManager.GetString("Drehen_links_rechts_de", resourceCulture);
            }
        }
        
        internal static string Drehen_links_rechts_en {
            get {
                return ResourceManager.GetString("Drehen_links_rechts_en", resourceCulture);
            }
        }
        
        internal static string Drehen_links_rechts_fr {
            get {
                return ResourceManager.GetString("Drehen_links_rechts_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only, with Neu in mixed case, unlike CAD_NEU and CNC_NEU.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_Neu {
            get {
                object obj = ResourceManager.GetObject("Drehen_Neu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only, alongside CAD_CAM_Oeffnen and CNC_Oeffnen.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_Oeffnen {
            get {
                object obj = ResourceManager.GetObject("Drehen_Oeffnen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Texts only. The image keys Plandrehen_Aussen_Innen and Plandrehen_Innen_Aussen reverse
        /// the word order and capitalise the side names, so no shared stem joins them.
        /// </summary>
        internal static string Drehen_Plan_aussen_innen_de {
            get {
                return ResourceManager.GetString("Drehen_Plan_aussen_innen_de", resourceCulture);
            }
        }
        
        internal static string Drehen_Plan_aussen_innen_en {
            get {
                return ResourceManager.GetString("Drehen_Plan_aussen_innen_en", resourceCulture);
            }
        }
        
        internal static string Drehen_Plan_aussen_innen_fr {
            get {
                return ResourceManager.GetString("Drehen_Plan_aussen_innen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only, the mirrored direction of Drehen_Plan_aussen_innen.
        /// </summary>
        internal static string Drehen_Plan_innen_aussen_de {
            get {
                return ResourceManager.GetString("Drehen_Plan_innen_aussen_de", resourceCulture);
            }
        }
        
        internal static string Drehen_Plan_innen_aussen_en {
            get {
                return ResourceManager.GetString("Drehen_Plan_innen_aussen_en", resourceCulture);
            }
        }
        
        internal static string Drehen_Plan_innen_aussen_fr {
            get {
                return ResourceManager.GetString("Drehen_Plan_innen_aussen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image plus three texts, mirroring Drehen_links_rechts.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_rechts_links {
            get {
                object obj = ResourceManager.GetObject("Drehen_rechts_links", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehen_rechts_links_de {
            get {
                return ResourceManager.GetString("Drehen_rechts_links_de", resourceCulture);
            }
        }
        
        internal static string Drehen_rechts_links_en {
            get {
                return ResourceManager.GetString("Drehen_rechts_links_en", resourceCulture);
            }
        }
        
        internal static string Drehen_rechts_links_fr {
            get {
                return ResourceManager.GetString("Drehen_rechts_links_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. Hinweisbild_Drehen_Schlichthoehe is an image key with a different prefix.
        /// </summary>
        internal static string Drehen_Schlichthoehe_de {
            get {
                return ResourceManager.GetString("Drehen_Schlichthoehe_de", resourceCulture);
            }
        }
        
        internal static string Drehen_Schlichthoehe_en {
            get {
                return ResourceManager.GetString("Drehen_Schlichthoehe_en", resourceCulture);
            }
        }
        
        internal static string Drehen_Schlichthoehe_fr {
            get {
                return ResourceManager.GetString("Drehen_Schlichthoehe_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image plus three texts under the stem Drehen_Teilzustellung. Drehen_Vorschub and
        /// Drehen_Werkzeug below follow the same pattern.
        /// </summary>
        internal static System.Drawing.Bitmap Drehen_Teilzustellung {
            get {
                object obj = ResourceManager.GetObject("Drehen_Teilzustellung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehen_Teilzustellung_de {
            get {
                return ResourceManager.GetString("Drehen_Teilzustellung_de", resourceCulture);
            }
        }
        
        internal static string Drehen_Teilzustellung_en {
            get {
                return ResourceManager.GetString("Drehen_Teilzustellung_en", resourceCulture);
            }
        }
        
        internal static string Drehen_Teilzustellung_fr {
            get {
                return ResourceManager.GetString("Drehen_Teilzustellung_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Drehen_Vorschub {
            get {
                object obj = ResourceManager.GetObject("Drehen_Vorschub", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehen_Vorschub_de {
            get {
                return ResourceManager.GetString("Drehen_Vorschub_de", resourceCulture);
            }
        }
        
        internal static string Drehen_Vorschub_en {
            get {
                return ResourceManager.GetString("Drehen_Vorschub_en", resourceCulture);
            }
        }
        
        internal static string Drehen_Vorschub_fr {
            get {
                return ResourceManager.GetString("Drehen_Vorschub_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Drehen_Werkzeug {
            get {
                object obj = ResourceManager.GetObject("Drehen_Werkzeug", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehen_Werkzeug_de {
            get {
                return ResourceManager.GetString("Drehen_Werkzeug_de", resourceCulture);
            }
        }
        
        internal static string Drehen_Werkzeug_en {
            get {
                return ResourceManager.GetString("Drehen_Werkzeug_en", resourceCulture);
            }
        }
        
        internal static string Drehen_Werkzeug_fr {
            get {
                return ResourceManager.GetString("Drehen_Werkzeug_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only, with no language variants.
        /// </summary>
        internal static System.Drawing.Bitmap DrehenUndFraesen {
            get {
                object obj = ResourceManager.GetObject("DrehenUndFraesen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Drehkontur has three options, Aussen, Innen and Plan, each with an image and three
        /// texts.
        /// </summary>
        internal static System.Drawing.Bitmap Drehkontur_Aussen {
            get {
                object obj = ResourceManager.GetObject("Drehkontur_Aussen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehkontur_Aussen_de {
            get {
                return ResourceManager.GetString("Drehkontur_Aussen_de", resourceCulture);
            }
        }
        
        internal static string Drehkontur_Aussen_en {
            get {
                return ResourceManager.GetString("Drehkontur_Aussen_en", resourceCulture);
            }
        }
        
        internal static string Drehkontur_Aussen_fr {
            get {
                return ResourceManager.GetString("Drehkontur_Aussen_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Drehkontur_Innen {
            get {
                object obj = ResourceManager.GetObject("Drehkontur_Innen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehkontur_Innen_de {
            get {
                return ResourceManager.GetString("Drehkontur_Innen_de", resourceCulture);
            }
        }
        
        internal static string Drehkontur_Innen_en {
            get {
                return ResourceManager.GetString("Drehkontur_Innen_en", resourceCulture);
            }
        }
        
        internal static string Drehkontur_Innen_fr {
            get {
                return ResourceManager.GetString("Drehkontur_Innen_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Drehkontur_Plan {
            get {
                object obj = ResourceManager.GetObject("Drehkontur_Plan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Drehkontur_Plan_de {
            get {
                return ResourceManager.GetString("Drehkontur_Plan_de", resourceCulture);
            }
        }
        
        internal static string Drehkontur_Plan_en {
            get {
                return ResourceManager.GetString("Drehkontur_Plan_en", resourceCulture);
            }
        }
        
        internal static string Drehkontur_Plan_fr {
            get {
                return ResourceManager.GetString("Drehkontur_Plan_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only. The Flachbett key below is a separate image that extends this name.
        /// </summary>
        internal static System.Drawing.Bitmap Drehmaschine_mit_MCS_Steuerung {
            get {
                object obj = ResourceManager.GetObject("Drehmaschine_mit_MCS_Steuerung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// A prefix match on the key above also matches this one.
        /// </summary>
        internal static System.Drawing.Bitmap Drehmaschine_mit_MCS_Steuerung_Flachbett {
            get {
                object obj = ResourceManager.GetObject("Drehmaschine_mit_MCS_Steuerung_Flachbett", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Drehstromspindel {
            get {
                object obj = ResourceManager.GetObject("Drehstromspindel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Texts only. The image key Hinweisb_DrFr_DrehzSchlicht uses a different stem, with no
        /// underscore after Drehz.
        /// </summary>
        internal static string Drehz_Schlichten_de {
            get {
                return ResourceManager.GetString("Drehz_Schlichten_de", resourceCulture);
            }
        }
        
        internal static string Drehz_Schlichten_en {
            get {
                return ResourceManager.GetString("Drehz_Schlichten_en", resourceCulture);
            }
        }
        
        internal static string Drehz_Schlichten_fr {
            get {
                return ResourceManager.GetString("Drehz_Schlichten_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only, the Schruppen counterpart of the stem above.
        /// </summary>
        internal static string Drehz_Schruppen_de {
            get {
                return ResourceManager.GetString("Drehz_Schruppen_de", resourceCulture);
            }
        }
        
        internal static string Drehz_Schruppen_en {
            get {
                return ResourceManager.GetString("Drehz_Schruppen_en", resourceCulture);
            }
        }
        
        internal static string Drehz_Schruppen_fr {
            get {
                return ResourceManager.GetString("Drehz_Schruppen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group names its variants with no suffix, _e and _fr instead of _de, _en and _fr. A
        /// caller that builds names from a language code must map to this scheme.
        /// </summary>
        internal static string DruckDateiErzeugen_1 {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DruckDateiErzeugen numbers run from 1 to 3, each as a group of three keys: no
        /// suffix, _e and _fr. The suffix here is _e, not _en, so a caller using en finds nothing.
        /// </summary>
        internal static string DruckDateiErzeugen_1_e {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_1_e", resourceCulture);
            }
        }
        
        internal static string DruckDateiErzeugen_1_fr {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_1_fr", resourceCulture);
            }
        }
        
        internal static string DruckDateiErzeugen_2 {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_2", resourceCulture);
            }
        }
        
        internal static string DruckDateiErzeugen_2_e {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_2_e", resourceCulture);
            }
        }
        
        internal static string DruckDateiErzeugen_2_fr {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_2_fr", resourceCulture);
            }
        }
        
        internal static string DruckDateiErzeugen_3 {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_3", resourceCulture);
            }
        }
        
        internal static string DruckDateiErzeugen_3_e {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_3_e", resourceCulture);
            }
        }
        
        internal static string DruckDateiErzeugen_3_fr {
            get {
                return ResourceManager.GetString("DruckDateiErzeugen_3_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same three-key scheme as DruckDateiErzeugen, with no suffix, _e and _fr.
        /// </summary>
        internal static string Druckvorbereitung {
            get {
                return ResourceManager.GetString("Druckvorbereitung", resourceCulture);
            }
        }
        
        internal static string Druckvorbereitung_e {
            get {
                return ResourceManager.GetString("Druckvorbereitung_e", resourceCulture);
            }
        }
        
        internal static string Druckvorbereitung_fr {
            get {
                return ResourceManager.GetString("Druckvorbereitung_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPF300_frei_keinDith {
            get {
                object obj = ResourceManager.GetObject("DtM_CPF300_frei_keinDith", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPF300_Gehaeuse {
            get {
                object obj = ResourceManager.GetObject("DtM_CPF300_Gehaeuse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPF300_Gehaeuse_700 {
            get {
                object obj = ResourceManager.GetObject("DtM_CPF300_Gehaeuse_700", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPF300_Rund_frei0 {
            get {
                object obj = ResourceManager.GetObject("DtM_CPF300_Rund_frei0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPF300_Rund_frei1 {
            get {
                object obj = ResourceManager.GetObject("DtM_CPF300_Rund_frei1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPx100_frei_keinDith {
            get {
                object obj = ResourceManager.GetObject("DtM_CPx100_frei_keinDith", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPx100_Gehaeuse {
            get {
                object obj = ResourceManager.GetObject("DtM_CPx100_Gehaeuse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPx100_Gehaeuse_700 {
            get {
                object obj = ResourceManager.GetObject("DtM_CPx100_Gehaeuse_700", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPx100_kpl_frei {
            get {
                object obj = ResourceManager.GetObject("DtM_CPx100_kpl_frei", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPx100_kpl_frei1 {
            get {
                object obj = ResourceManager.GetObject("DtM_CPx100_kpl_frei1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DtM_CPx100_kpl_frei1_hhs {
            get {
                object obj = ResourceManager.GetObject("DtM_CPx100_kpl_frei1_hhs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image plus three texts under the stem Dummy.
        /// </summary>
        internal static System.Drawing.Bitmap Dummy {
            get {
                object obj = ResourceManager.GetObject("Dummy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Dummy_de {
            get {
                return ResourceManager.GetString("Dummy_de", resourceCulture);
            }
        }
        
        internal static string Dummy_en {
            get {
                return ResourceManager.GetString("Dummy_en", resourceCulture);
            }
        }
        
        internal static string Dummy_fr {
            get {
                return ResourceManager.GetString("Dummy_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only, and a different key from Drehen_DXF_Import1. The case of import differs as
        /// well.
        /// </summary>
        internal static System.Drawing.Bitmap DXFimport {
            get {
                object obj = ResourceManager.GetObject("DXFimport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// EinstechAbstech has a bare stem plus links and rechts options, all texts only.
        /// </summary>
        internal static string EinstechAbstech_de {
            get {
                return ResourceManager.GetString("EinstechAbstech_de", resourceCulture);
            }
        }
        
        internal static string EinstechAbstech_en {
            get {
                return ResourceManager.GetString("EinstechAbstech_en", resourceCulture);
            }
        }
        
        internal static string EinstechAbstech_fr {
            get {
                return ResourceManager.GetString("EinstechAbstech_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lowercase links, while the Drehen_AbstechLinks image uses a capital L and a different
        /// stem.
        /// </summary>
        internal static string EinstechAbstech_links_de {
            get {
                return ResourceManager.GetString("EinstechAbstech_links_de", resourceCulture);
            }
        }
        
        internal static string EinstechAbstech_links_en {
            get {
                return ResourceManager.GetString("EinstechAbstech_links_en", resourceCulture);
            }
        }
        
        internal static string EinstechAbstech_links_fr {
            get {
                return ResourceManager.GetString("EinstechAbstech_links_fr", resourceCulture);
            }
        }
        
        internal static string EinstechAbstech_rechts_de {
            get {
                return ResourceManager.GetString("EinstechAbstech_rechts_de", resourceCulture);
            }
        }
        
        internal static string EinstechAbstech_rechts_en {
            get {
                return ResourceManager.GetString("EinstechAbstech_rechts_en", resourceCulture);
            }
        }
        
        internal static string EinstechAbstech_rechts_fr {
            get {
                return ResourceManager.GetString("EinstechAbstech_rechts_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The image is stored as Einstechstahl_DIN4981R. Unlike Bohrstahl_DIN_4974R, it has no
        /// underscore between DIN and the number, so each image name has to be written out rather
        /// than formatted from a pattern.
        /// </summary>
        internal static string Einstechstahl_de {
            get {
                return ResourceManager.GetString("Einstechstahl_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only, under the DIN-suffixed name.
        /// </summary>
        internal static System.Drawing.Bitmap Einstechstahl_DIN4981R {
            get {
                object obj = ResourceManager.GetObject("Einstechstahl_DIN4981R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Einstechstahl_en {
            get {
                return ResourceManager.GetString("Einstechstahl_en", resourceCulture);
            }
        }
        
        internal static string Einstechstahl_fr {
            get {
                return ResourceManager.GetString("Einstechstahl_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image for the Einzelteil stem, whose texts include the extra de1 key.
        /// </summary>
        internal static System.Drawing.Bitmap Einzelteil {
            get {
                object obj = ResourceManager.GetObject("Einzelteil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Einzelteil_de {
            get {
                return ResourceManager.GetString("Einzelteil_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in de1 and is looked up separately from Einzelteil_de.
        /// </summary>
        internal static string Einzelteil_de1 {
            get {
                return ResourceManager.GetString("Einzelteil_de1", resourceCulture);
            }
        }
        
        internal static string Einzelteil_en {
            get {
                return ResourceManager.GetString("Einzelteil_en", resourceCulture);
            }
        }
        
        internal static string Einzelteil_fr {
            get {
                return ResourceManager.GetString("Einzelteil_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Extruder_ images have no text properties.
        /// </summary>
        internal static System.Drawing.Bitmap Extruder_Montiert {
            get {
                object obj = ResourceManager.GetObject("Extruder_Montiert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Extruder_Typ12 {
            get {
                object obj = ResourceManager.GetObject("Extruder_Typ12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The six Fasenfraeser images combine a shaft form (ZylinderKonus or Zylindrisch) with a
        /// tip form (Flach, Gerundet or Kugel). Konusfraeser below uses the same six combinations.
        /// </summary>
        internal static System.Drawing.Bitmap Fasenfraeser_ZylinderKonus_Flach {
            get {
                object obj = ResourceManager.GetObject("Fasenfraeser_ZylinderKonus_Flach", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fasenfraeser_ZylinderKonus_Gerundet {
            get {
                object obj = ResourceManager.GetObject("Fasenfraeser_ZylinderKonus_Gerundet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fasenfraeser_ZylinderKonus_Kugel {
            get {
                object obj = ResourceManager.GetObject("Fasenfraeser_ZylinderKonus_Kugel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fasenfraeser_Zylindrisch_Flach {
            get {
                object obj = ResourceManager.GetObject("Fasenfraeser_Zylindrisch_Flach", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fasenfraeser_Zylindrisch_Gerundet {
            get {
                object obj = ResourceManager.GetObject("Fasenfraeser_Zylindrisch_Gerundet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fasenfraeser_Zylindrisch_Kugel {
            get {
                object obj = ResourceManager.GetObject("Fasenfraeser_Zylindrisch_Kugel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FF500 {
            get {
                object obj = ResourceManager.GetObject("FF500", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FF500_BL_24360_170308 {
            get {
                object obj = ResourceManager.GetObject("FF500_BL_24360_170308", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FF500_BL_24360_1703081 {
            get {
                object obj = ResourceManager.GetObject("FF500_BL_24360_1703081", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FF500BL_CNC_24360_frei {
            get {
                object obj = ResourceManager.GetObject("FF500BL_CNC_24360_frei", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only. Fraesmaschine_mit_MCS_Steuerung below is a separate key that extends this
        /// name.
        /// </summary>
        internal static System.Drawing.Bitmap Fraesmaschine {
            get {
                object obj = ResourceManager.GetObject("Fraesmaschine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fraesmaschine_mit_MCS_Steuerung {
            get {
                object obj = ResourceManager.GetObject("Fraesmaschine_mit_MCS_Steuerung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fraesmotor_MF70_frei {
            get {
                object obj = ResourceManager.GetObject("Fraesmotor_MF70_frei", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Texts only under this stem. The Hinweisb_Fr_GegenUhrzeigerS image has a shortened key
        /// with a prefix.
        /// </summary>
        internal static string GegenUhrzeigerSinn_de {
            get {
                return ResourceManager.GetString("GegenUhrzeigerSinn_de", resourceCulture);
            }
        }
        
        internal static string GegenUhrzeigerSinn_en {
            get {
                return ResourceManager.GetString("GegenUhrzeigerSinn_en", resourceCulture);
            }
        }
        
        internal static string GegenUhrzeigerSinn_fr {
            get {
                return ResourceManager.GetString("GegenUhrzeigerSinn_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Gewindedrehen has Aussen and Innen options, each with an image and three texts.
        /// </summary>
        internal static System.Drawing.Bitmap Gewindedrehen_Aussen {
            get {
                object obj = ResourceManager.GetObject("Gewindedrehen_Aussen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Gewindedrehen_Aussen_de {
            get {
                return ResourceManager.GetString("Gewindedrehen_Aussen_de", resourceCulture);
            }
        }
        
        internal static string Gewindedrehen_Aussen_en {
            get {
                return ResourceManager.GetString("Gewindedrehen_Aussen_en", resourceCulture);
            }
        }
        
        internal static string Gewindedrehen_Aussen_fr {
            get {
                return ResourceManager.GetString("Gewindedrehen_Aussen_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Gewindedrehen_Innen {
            get {
                object obj = ResourceManager.GetObject("Gewindedrehen_Innen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Gewindedrehen_Innen_de {
            get {
                return ResourceManager.GetString("Gewindedrehen_Innen_de", resourceCulture);
            }
        }
        
        internal static string Gewindedrehen_Innen_en {
            get {
                return ResourceManager.GetString("Gewindedrehen_Innen_en", resourceCulture);
            }
        }
        
        internal static string Gewindedrehen_Innen_fr {
            get {
                return ResourceManager.GetString("Gewindedrehen_Innen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The image is stored under Gewindestahl_Aussen_DIN282, not under the bare stem.
        /// </summary>
        internal static string Gewindestahl_Aussen_de {
            get {
                return ResourceManager.GetString("Gewindestahl_Aussen_de", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Gewindestahl_Aussen_DIN282 {
            get {
                object obj = ResourceManager.GetObject("Gewindestahl_Aussen_DIN282", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Gewindestahl_Aussen_en {
            get {
                return ResourceManager.GetString("Gewindestahl_Aussen_en", resourceCulture);
            }
        }
        
        internal static string Gewindestahl_Aussen_fr {
            get {
                return ResourceManager.GetString("Gewindestahl_Aussen_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The matching image key ends in DIN283, one higher than the Aussen image, so the number
        /// cannot be derived from the side word.
        /// </summary>
        internal static string Gewindestahl_Innen_de {
            get {
                return ResourceManager.GetString("Gewindestahl_Innen_de", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Gewindestahl_Innen_DIN283 {
            get {
                object obj = ResourceManager.GetObject("Gewindestahl_Innen_DIN283", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Gewindestahl_Innen_en {
            get {
                return ResourceManager.GetString("Gewindestahl_Innen_en", resourceCulture);
            }
        }
        
        internal static string Gewindestahl_Innen_fr {
            get {
                return ResourceManager.GetString("Gewindestahl_Innen_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap harnisch_brarinix_logo_4c {
            get {
                object obj = ResourceManager.GetObject("harnisch_brarinix_logo_4c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Texts only. EinAusSpg below is a separate stem, not a language variant.
        /// </summary>
        internal static string Hauptspindel_EinAus_de {
            get {
                return ResourceManager.GetString("Hauptspindel_EinAus_de", resourceCulture);
            }
        }
        
        internal static string Hauptspindel_EinAus_en {
            get {
                return ResourceManager.GetString("Hauptspindel_EinAus_en", resourceCulture);
            }
        }
        
        internal static string Hauptspindel_EinAus_fr {
            get {
                return ResourceManager.GetString("Hauptspindel_EinAus_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. The Drehen_Hauptspindel_EinSpg image is stored under a different stem.
        /// </summary>
        internal static string Hauptspindel_EinAusSpg_de {
            get {
                return ResourceManager.GetString("Hauptspindel_EinAusSpg_de", resourceCulture);
            }
        }
        
        internal static string Hauptspindel_EinAusSpg_en {
            get {
                return ResourceManager.GetString("Hauptspindel_EinAusSpg_en", resourceCulture);
            }
        }
        
        internal static string Hauptspindel_EinAusSpg_fr {
            get {
                return ResourceManager.GetString("Hauptspindel_EinAusSpg_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. The Hinweisb_Fr_HelixUeberlappu image is stored under a different, shortened
        /// key.
        /// </summary>
        internal static string HelixUeberlappung_de {
            get {
                return ResourceManager.GetString("HelixUeberlappung_de", resourceCulture);
            }
        }
        
        internal static string HelixUeberlappung_en {
            get {
                return ResourceManager.GetString("HelixUeberlappung_en", resourceCulture);
            }
        }
        
        internal static string HelixUeberlappung_fr {
            get {
                return ResourceManager.GetString("HelixUeberlappung_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Hilfsbilder_b180_h100_ images have no text properties. Because they share this
        /// prefix, a caller can build a name from the part after it; for example, Kreis gives
        /// Hilfsbilder_b180_h100_Kreis.
        /// </summary>
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Bemassung_Horizontal {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Bemassung_Horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Bemassung_Radius {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Bemassung_Radius", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Bemassung_Schraeg {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Bemassung_Schraeg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Bemassung_Vertikal {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Bemassung_Vertikal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Drehen {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Drehen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Drehen_Polygon {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Drehen_Polygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Gravurtext_einzeilig {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Gravurtext_einzeilig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Gravurtext_mehrzeilig {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Gravurtext_mehrzeilig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// True is plain text in the key here, not a value.
        /// </summary>
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Gravurtext_True {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Gravurtext_True", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_GravurtextAmBogen {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_GravurtextAmBogen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Konstruktionspunkt_Verschieben {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Konstruktionspunkt_Verschieben", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Kreis {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Kreis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Polygon {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Polygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Punkt {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Punkt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Punkte_P1P2P3 {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Punkte_P1P2P3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Rechteck {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Rechteck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Spiegeln_Horizontal {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Spiegeln_Horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Spiegeln_Horizontal_mit_Kopie {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Spiegeln_Horizontal_mit_Kopie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Spiegeln_Vertikal {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Spiegeln_Vertikal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Spiegeln_Vertikal_mit_Kopie {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Spiegeln_Vertikal_mit_Kopie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hilfsbilder_b180_h100_Verschieben_Kopieren {
            get {
                object obj = ResourceManager.GetObject("Hilfsbilder_b180_h100_Verschieben_Kopieren", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Hinweisb_DrFr_ and Hinweisb_Fr_ are two prefixes. StartHoehe appears under both, as two
        /// separate images.
        /// </summary>
        internal static System.Drawing.Bitmap Hinweisb_DrFr_DrehHinten {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_DrFr_DrehHinten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_DrFr_DrehVorne {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_DrFr_DrehVorne", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_DrFr_DrehzSchlicht {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_DrFr_DrehzSchlicht", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_DrFr_DrehzSchrupp {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_DrFr_DrehzSchrupp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The DrFr variant of StartHoehe. Hinweisb_Fr_StartHoehe below is a different image.
        /// </summary>
        internal static System.Drawing.Bitmap Hinweisb_DrFr_StartHoehe {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_DrFr_StartHoehe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_DrFr_StartWinkel {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_DrFr_StartWinkel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_DrFr_WinkelAnzahl {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_DrFr_WinkelAnzahl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_DrFr_WinkelVersatz {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_DrFr_WinkelVersatz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// First key under the Hinweisb_Fr_ prefix. None of these images has text properties under
        /// the same stem.
        /// </summary>
        internal static System.Drawing.Bitmap Hinweisb_Fr_GegenUhrzeigerS {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_GegenUhrzeigerS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_Fr_HelixUeberlappu {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_HelixUeberlappu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_Fr_SichAbstand {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_SichAbstand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The Fr variant of StartHoehe, separate from the DrFr image above.
        /// </summary>
        internal static System.Drawing.Bitmap Hinweisb_Fr_StartHoehe {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_StartHoehe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_Fr_TascheKontPar {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_TascheKontPar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_Fr_TascheWinkel {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_TascheWinkel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_Fr_TascheWinkPar {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_TascheWinkPar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_Fr_UeberlFaktor {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_UeberlFaktor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisb_Fr_UhrzeigerSinn {
            get {
                object obj = ResourceManager.GetObject("Hinweisb_Fr_UhrzeigerSinn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The Hinweisbild_ prefix is spelled out in full, unlike the shorter Hinweisb_ keys above,
        /// so a filter on one prefix does not return the other.
        /// </summary>
        internal static System.Drawing.Bitmap Hinweisbild_Drehen_00 {
            get {
                object obj = ResourceManager.GetObject("Hinweisbild_Drehen_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisbild_Drehen_Schlichthoehe {
            get {
                object obj = ResourceManager.GetObject("Hinweisbild_Drehen_Schlichthoehe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisbild_DrehFraes_Fx {
            get {
                object obj = ResourceManager.GetObject("Hinweisbild_DrehFraes_Fx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hinweisbild_DrehFraes_Schli {
            get {
                object obj = ResourceManager.GetObject("Hinweisbild_DrehFraes_Schli", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only. It is written with a capital PC and is a different stem from BAE_HpCachse.
        /// </summary>
        internal static System.Drawing.Bitmap HPCAchse {
            get {
                object obj = ResourceManager.GetObject("HPCAchse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap i_CursorTasten_1_grey_03 {
            get {
                object obj = ResourceManager.GetObject("i_CursorTasten_1_grey_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Konstruktionsfang_AUS and Konstruktionsfang_EIN form an uppercase pair of image keys.
        /// </summary>
        internal static System.Drawing.Bitmap Konstruktionsfang_AUS {
            get {
                object obj = ResourceManager.GetObject("Konstruktionsfang_AUS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Konstruktionsfang_EIN {
            get {
                object obj = ResourceManager.GetObject("Konstruktionsfang_EIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Same six shaft and tip combinations as the Fasenfraeser images.
        /// </summary>
        internal static System.Drawing.Bitmap Konusfraeser_ZylinderKonus_Flach {
            get {
                object obj = ResourceManager.GetObject("Konusfraeser_ZylinderKonus_Flach", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Konusfraeser_ZylinderKonus_Gerundet {
            get {
                object obj = ResourceManager.GetObject("Konusfraeser_ZylinderKonus_Gerundet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Konusfraeser_ZylinderKonus_Kugel {
            get {
                object obj = ResourceManager.GetObject("Konusfraeser_ZylinderKonus_Kugel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Konusfraeser_Zylindrisch_Flach {
            get {
                object obj = ResourceManager.GetObject("Konusfraeser_Zylindrisch_Flach", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Konusfraeser_Zylindrisch_Gerundet {
            get {
                object obj = ResourceManager.GetObject("Konusfraeser_Zylindrisch_Gerundet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Konusfraeser_Zylindrisch_Kugel {
            get {
                object obj = ResourceManager.GetObject("Konusfraeser_Zylindrisch_Kugel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The KOSY image keys mix case, for example KOSY3_A5_XYZ_TischVgl next to
        /// Kosy3_A5_Lowcost, and KosyBae_C_vorne next to KOSYheA3_NahOffen. Each key has to be
        /// written with its exact case.
        /// </summary>
        internal static System.Drawing.Bitmap KOSY {
            get {
                object obj = ResourceManager.GetObject("KOSY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY_Prinzip {
            get {
                object obj = ResourceManager.GetObject("KOSY_Prinzip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY_Prinzip_Drucken {
            get {
                object obj = ResourceManager.GetObject("KOSY_Prinzip_Drucken", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY_Prinzip_Fraesen {
            get {
                object obj = ResourceManager.GetObject("KOSY_Prinzip_Fraesen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY_Prinzip_Scannen {
            get {
                object obj = ResourceManager.GetObject("KOSY_Prinzip_Scannen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY2_A3Massiv {
            get {
                object obj = ResourceManager.GetObject("KOSY2_A3Massiv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY2_A4_mBae {
            get {
                object obj = ResourceManager.GetObject("KOSY2_A4_mBae", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY2_A5_LowCost {
            get {
                object obj = ResourceManager.GetObject("KOSY2_A5_LowCost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY3_A3_XYZ_TischVgl {
            get {
                object obj = ResourceManager.GetObject("KOSY3_A3_XYZ_TischVgl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY3_A3lang_XYZ_TischVgl {
            get {
                object obj = ResourceManager.GetObject("KOSY3_A3lang_XYZ_TischVgl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY3_A4_XYZ_TischVgl {
            get {
                object obj = ResourceManager.GetObject("KOSY3_A4_XYZ_TischVgl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Written Kosy3 in mixed case, while the neighbouring KOSY3_ keys are uppercase. A
        /// case-sensitive prefix filter on KOSY3 leaves it out.
        /// </summary>
        internal static System.Drawing.Bitmap Kosy3_A5_Lowcost {
            get {
                object obj = ResourceManager.GetObject("Kosy3_A5_Lowcost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY3_A5_XYZ_TischVgl {
            get {
                object obj = ResourceManager.GetObject("KOSY3_A5_XYZ_TischVgl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY3_Portal_A1_XYZ {
            get {
                object obj = ResourceManager.GetObject("KOSY3_Portal_A1_XYZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Kosy3_Typen_Animat_gr {
            get {
                object obj = ResourceManager.GetObject("Kosy3_Typen_Animat_gr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY4_A3_WeichRand {
            get {
                object obj = ResourceManager.GetObject("KOSY4_A3_WeichRand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSY4_A4_Zu_Frei {
            get {
                object obj = ResourceManager.GetObject("KOSY4_A4_Zu_Frei", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KosyBae_C_vorne {
            get {
                object obj = ResourceManager.GetObject("KosyBae_C_vorne", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSYheA3_NahOffen {
            get {
                object obj = ResourceManager.GetObject("KOSYheA3_NahOffen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KosyMasch_A3Std5_mBae {
            get {
                object obj = ResourceManager.GetObject("KosyMasch_A3Std5_mBae", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KosyMasch_A4MassivRechts_mSf_gespiegelt {
            get {
                object obj = ResourceManager.GetObject("KosyMasch_A4MassivRechts_mSf_gespiegelt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSYmassivA1_Org {
            get {
                object obj = ResourceManager.GetObject("KOSYmassivA1_Org", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KOSYportalA1_frei_gespiegelt {
            get {
                object obj = ResourceManager.GetObject("KOSYportalA1_frei_gespiegelt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The cylindrical counterpart below is spelled Kugelfraser, without the e, so swapping
        /// only the shaft form in this key does not reach it.
        /// </summary>
        internal static System.Drawing.Bitmap Kugelfraeser_ZylinderKonus {
            get {
                object obj = ResourceManager.GetObject("Kugelfraeser_ZylinderKonus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This spelling, without the e, differs from Kugelfraeser_ZylinderKonus and from
        /// Werkzeug_Kugelfraeser.
        /// </summary>
        internal static System.Drawing.Bitmap Kugelfraser_Zylindrisch {
            get {
                object obj = ResourceManager.GetObject("Kugelfraser_Zylindrisch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// There are eight Linienart images numbered 1 to 8 and three Linienbreite images numbered
        /// 1 to 3. Each number is followed by a word, so the number alone does not give the key.
        /// </summary>
        internal static System.Drawing.Bitmap Linienart_1_Ausgezogen {
            get {
                object obj = ResourceManager.GetObject("Linienart_1_Ausgezogen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienart_2_Gestrichelt {
            get {
                object obj = ResourceManager.GetObject("Linienart_2_Gestrichelt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienart_3_Verdeckt {
            get {
                object obj = ResourceManager.GetObject("Linienart_3_Verdeckt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienart_4_Mitte {
            get {
                object obj = ResourceManager.GetObject("Linienart_4_Mitte", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienart_5_Punkt {
            get {
                object obj = ResourceManager.GetObject("Linienart_5_Punkt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienart_6_Strichpunkt {
            get {
                object obj = ResourceManager.GetObject("Linienart_6_Strichpunkt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienart_7_Rand {
            get {
                object obj = ResourceManager.GetObject("Linienart_7_Rand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienart_8_Getrennt {
            get {
                object obj = ResourceManager.GetObject("Linienart_8_Getrennt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// First of the three Linienbreite images.
        /// </summary>
        internal static System.Drawing.Bitmap Linienbreite_1_Fein {
            get {
                object obj = ResourceManager.GetObject("Linienbreite_1_Fein", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienbreite_2_Mittel {
            get {
                object obj = ResourceManager.GetObject("Linienbreite_2_Mittel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linienbreite_3_Dick {
            get {
                object obj = ResourceManager.GetObject("Linienbreite_3_Dick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Linsenfraeser has the two shaft forms, ZylinderKonus and Zylindrisch, and no tip form.
        /// </summary>
        internal static System.Drawing.Bitmap Linsenfraeser_ZylinderKonus {
            get {
                object obj = ResourceManager.GetObject("Linsenfraeser_ZylinderKonus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Linsenfraeser_Zylindrisch {
            get {
                object obj = ResourceManager.GetObject("Linsenfraeser_Zylindrisch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_ralvolio {
            get {
                object obj = ResourceManager.GetObject("logo_ralvolio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MassivA3lang_gesamt_gespiegelt {
            get {
                object obj = ResourceManager.GetObject("MassivA3lang_gesamt_gespiegelt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MAX_Logo_Print {
            get {
                object obj = ResourceManager.GetObject("MAX_Logo_Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MB_logo {
            get {
                object obj = ResourceManager.GetObject("MB_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MF70_frei {
            get {
                object obj = ResourceManager.GetObject("MF70_frei", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The MS_Aufspann images run from 1 to 6, with no texts.
        /// </summary>
        internal static System.Drawing.Bitmap MS_Aufspann_1 {
            get {
                object obj = ResourceManager.GetObject("MS_Aufspann_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MS_Aufspann_2 {
            get {
                object obj = ResourceManager.GetObject("MS_Aufspann_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MS_Aufspann_3 {
            get {
                object obj = ResourceManager.GetObject("MS_Aufspann_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MS_Aufspann_4 {
            get {
                object obj = ResourceManager.GetObject("MS_Aufspann_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MS_Aufspann_5 {
            get {
                object obj = ResourceManager.GetObject("MS_Aufspann_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MS_Aufspann_6 {
            get {
                object obj = ResourceManager.GetObject("MS_Aufspann_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MultiControllerSteuerung_MCS {
            get {
                object obj = ResourceManager.GetObject("MultiControllerSteuerung_MCS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// NachHinten and NachVorn have texts only.
        /// </summary>
        internal static string NachHinten_de {
            get {
                return ResourceManager.GetString("NachHinten_de", resourceCulture);
            }
        }
        
        internal static string NachHinten_en {
            get {
                return ResourceManager.GetString("NachHinten_en", resourceCulture);
            }
        }
        
        internal static string NachHinten_fr {
            get {
                return ResourceManager.GetString("NachHinten_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stem is NachVorn, without a trailing e.
        /// </summary>
        internal static string NachVorn_de {
            get {
                return ResourceManager.GetString("NachVorn_de", resourceCulture);
            }
        }
        
        internal static string NachVorn_en {
            get {
                return ResourceManager.GetString("NachVorn_en", resourceCulture);
            }
        }
        
        internal static string NachVorn_fr {
            get {
                return ResourceManager.GetString("NachVorn_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// This series runs from 1 to 5, each number with an image and three texts.
        /// </summary>
        internal static System.Drawing.Bitmap NCprogrammierung_Dr_1 {
            get {
                object obj = ResourceManager.GetObject("NCprogrammierung_Dr_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NCprogrammierung_Dr_1_de {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_1_de", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_1_en {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_1_en", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_1_fr {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_1_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NCprogrammierung_Dr_2 {
            get {
                object obj = ResourceManager.GetObject("NCprogrammierung_Dr_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NCprogrammierung_Dr_2_de {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_2_de", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_2_en {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_2_en", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_2_fr {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_2_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NCprogrammierung_Dr_3 {
            get {
                object obj = ResourceManager.GetObject("NCprogrammierung_Dr_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NCprogrammierung_Dr_3_de {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_3_de", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_3_en {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_3_en", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_3_fr {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_3_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NCprogrammierung_Dr_4 {
            get {
                object obj = ResourceManager.GetObject("NCprogrammierung_Dr_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NCprogrammierung_Dr_4_de {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_4_de", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_4_en {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_4_en", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_4_fr {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_4_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NCprogrammierung_Dr_5 {
            get {
                object obj = ResourceManager.GetObject("NCprogrammierung_Dr_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NCprogrammierung_Dr_5_de {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_5_de", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_5_en {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_5_en", resourceCulture);
            }
        }
        
        internal static string NCprogrammierung_Dr_5_fr {
            get {
                return ResourceManager.GetString("NCprogrammierung_Dr_5_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nebene and Nebene_Nah are two image keys. The second extends the first with _Nah, so a
        /// prefix match on Nebene returns both.
        /// </summary>
        internal static System.Drawing.Bitmap Nebene {
            get {
                object obj = ResourceManager.GetObject("Nebene", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The _Nah variant of Nebene. QuickUndSimple_Nah below follows the same pattern.
        /// </summary>
        internal static System.Drawing.Bitmap Nebene_Nah {
            get {
                object obj = ResourceManager.GetObject("Nebene_Nah", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plandrehen_Aussen_Innen {
            get {
                object obj = ResourceManager.GetObject("Plandrehen_Aussen_Innen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Plandrehen_Innen_Aussen {
            get {
                object obj = ResourceManager.GetObject("Plandrehen_Innen_Aussen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Portal_Animiert_KoordTisch_646q_gespiegelt {
            get {
                object obj = ResourceManager.GetObject("Portal_Animiert_KoordTisch_646q_gespiegelt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Proxxon_PD400_Ges1 {
            get {
                object obj = ResourceManager.GetObject("Proxxon_PD400_Ges1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only, with a _Nah variant directly after it.
        /// </summary>
        internal static System.Drawing.Bitmap QuickUndSimple {
            get {
                object obj = ResourceManager.GetObject("QuickUndSimple", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuickUndSimple_Nah {
            get {
                object obj = ResourceManager.GetObject("QuickUndSimple_Nah", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Radienfraeser has the two shaft forms, ZylinderKonus and Zylindrisch.
        /// </summary>
        internal static System.Drawing.Bitmap Radienfraeser_ZylinderKonus {
            get {
                object obj = ResourceManager.GetObject("Radienfraeser_ZylinderKonus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Radienfraeser_Zylindrisch {
            get {
                object obj = ResourceManager.GetObject("Radienfraeser_Zylindrisch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The bare stem has texts only. The images are Sackloch_Kreis and Sackloch_Rechteck, so no
        /// image is stored under Sackloch itself.
        /// </summary>
        internal static string Sackloch_de {
            get {
                return ResourceManager.GetString("Sackloch_de", resourceCulture);
            }
        }
        
        internal static string Sackloch_en {
            get {
                return ResourceManager.GetString("Sackloch_en", resourceCulture);
            }
        }
        
        internal static string Sackloch_fr {
            get {
                return ResourceManager.GetString("Sackloch_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only. It extends the Sackloch stem but has no texts of its own.
        /// </summary>
        internal static System.Drawing.Bitmap Sackloch_Kreis {
            get {
                object obj = ResourceManager.GetObject("Sackloch_Kreis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sackloch_Rechteck {
            get {
                object obj = ResourceManager.GetObject("Sackloch_Rechteck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The Scan3D entries come in pairs: one with no suffix and one with _e. This group has no
        /// _fr form.
        /// </summary>
        internal static string Scan3D_BildreiheErstellenManuell {
            get {
                return ResourceManager.GetString("Scan3D_BildreiheErstellenManuell", resourceCulture);
            }
        }
        
        internal static string Scan3D_BildreiheErstellenManuell_e {
            get {
                return ResourceManager.GetString("Scan3D_BildreiheErstellenManuell_e", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stem reads Bildreiher here but Bildreihe in the manual entry above. The two names
        /// share only the prefix Scan3D_Bildreihe.
        /// </summary>
        internal static string Scan3D_BildreiherErstellenAutomatisch {
            get {
                return ResourceManager.GetString("Scan3D_BildreiherErstellenAutomatisch", resourceCulture);
            }
        }
        
        internal static string Scan3D_BildreiherErstellenAutomatisch_e {
            get {
                return ResourceManager.GetString("Scan3D_BildreiherErstellenAutomatisch_e", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same no-suffix and _e pairing as the other Scan3D entries.
        /// </summary>
        internal static string Scan3D_ObjektPositionieren {
            get {
                return ResourceManager.GetString("Scan3D_ObjektPositionieren", resourceCulture);
            }
        }
        
        internal static string Scan3D_ObjektPositionieren_e {
            get {
                return ResourceManager.GetString("Scan3D_ObjektPositionieren_e", resourceCulture);
            }
        }
        
        internal static string Scan3D_ProjektAbschluss {
            get {
                return ResourceManager.GetString("Scan3D_ProjektAbschluss", resourceCulture);
            }
        }
        
        internal static string Scan3D_ProjektAbschluss_e {
            get {
                return ResourceManager.GetString("Scan3D_ProjektAbschluss_e", resourceCulture);
            }
        }
        
        internal static string Scan3D_Projekteinstellungen {
            get {
                return ResourceManager.GetString("Scan3D_Projekteinstellungen", resourceCulture);
            }
        }
        
        internal static string Scan3D_Projekteinstellungen_e {
            get {
                return ResourceManager.GetString("Scan3D_Projekteinstellungen_e", resourceCulture);
            }
        }
        
        internal static string Scan3D_ScanVorbereiten {
            get {
                return ResourceManager.GetString("Scan3D_ScanVorbereiten", resourceCulture);
            }
        }
        
        internal static string Scan3D_ScanVorbereiten_e {
            get {
                return ResourceManager.GetString("Scan3D_ScanVorbereiten_e", resourceCulture);
            }
        }
        
        internal static string Scan3D_SystemEinrichten {
            get {
                return ResourceManager.GetString("Scan3D_SystemEinrichten", resourceCulture);
            }
        }
        
        internal static string Scan3D_SystemEinrichten_e {
            get {
                return ResourceManager.GetString("Scan3D_SystemEinrichten_e", resourceCulture);
            }
        }
        
        /// <summary>
        /// Schaftfraeser has the two shaft forms, ZylinderKonus and Zylindrisch, and no tip form.
        /// </summary>
        internal static System.Drawing.Bitmap Schaftfraeser_ZylinderKonus {
            get {
                object obj = ResourceManager.GetObject("Schaftfraeser_ZylinderKonus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Schaftfraeser_Zylindrisch {
            get {
                object obj = ResourceManager.GetObject("Schaftfraeser_Zylindrisch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Schruppmeissel has links and rechts options, both texts only.
        /// </summary>
        internal static string Schruppmeissel_links_de {
            get {
                return ResourceManager.GetString("Schruppmeissel_links_de", resourceCulture);
            }
        }
        
        internal static string Schruppmeissel_links_en {
            get {
                return ResourceManager.GetString("Schruppmeissel_links_en", resourceCulture);
            }
        }
        
        internal static string Schruppmeissel_links_fr {
            get {
                return ResourceManager.GetString("Schruppmeissel_links_fr", resourceCulture);
            }
        }
        
        internal static string Schruppmeissel_rechts_de {
            get {
                return ResourceManager.GetString("Schruppmeissel_rechts_de", resourceCulture);
            }
        }
        
        internal static string Schruppmeissel_rechts_en {
            get {
                return ResourceManager.GetString("Schruppmeissel_rechts_en", resourceCulture);
            }
        }
        
        internal static string Schruppmeissel_rechts_fr {
            get {
                return ResourceManager.GetString("Schruppmeissel_rechts_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four images: ZylinderKonus or Zylindrisch with Flach or Gerundet. There is no Kugel
        /// form, unlike Fasenfraeser and Konusfraeser.
        /// </summary>
        internal static System.Drawing.Bitmap Schwalbenschwanzfraeser_ZylinderKonus_Flach {
            get {
                object obj = ResourceManager.GetObject("Schwalbenschwanzfraeser_ZylinderKonus_Flach", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Schwalbenschwanzfraeser_ZylinderKonus_Gerundet {
            get {
                object obj = ResourceManager.GetObject("Schwalbenschwanzfraeser_ZylinderKonus_Gerundet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Schwalbenschwanzfraeser_Zylindrisch_Flach {
            get {
                object obj = ResourceManager.GetObject("Schwalbenschwanzfraeser_Zylindrisch_Flach", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Schwalbenschwanzfraeser_Zylindrisch_Gerundet {
            get {
                object obj = ResourceManager.GetObject("Schwalbenschwanzfraeser_Zylindrisch_Gerundet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The ScrollVertical images are a pair, Down and Up.
        /// </summary>
        internal static System.Drawing.Bitmap ScrollVerticalDownHi {
            get {
                object obj = ResourceManager.GetObject("ScrollVerticalDownHi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ScrollVerticalUpHi {
            get {
                object obj = ResourceManager.GetObject("ScrollVerticalUpHi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image only. The Seitenstahl_links and _rechts texts below use side words, while the two
        /// image keys end in DIN numbers, one of them with an L.
        /// </summary>
        internal static System.Drawing.Bitmap Seitenstahl_DIN_4980L {
            get {
                object obj = ResourceManager.GetObject("Seitenstahl_DIN_4980L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Seitenstahl_DIN_4987 {
            get {
                object obj = ResourceManager.GetObject("Seitenstahl_DIN_4987", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Texts only. No image shares this stem.
        /// </summary>
        internal static string Seitenstahl_links_de {
            get {
                return ResourceManager.GetString("Seitenstahl_links_de", resourceCulture);
            }
        }
        
        internal static string Seitenstahl_links_en {
            get {
                return ResourceManager.GetString("Seitenstahl_links_en", resourceCulture);
            }
        }
        
        internal static string Seitenstahl_links_fr {
            get {
                return ResourceManager.GetString("Seitenstahl_links_fr", resourceCulture);
            }
        }
        
        internal static string Seitenstahl_rechts_de {
            get {
                return ResourceManager.GetString("Seitenstahl_rechts_de", resourceCulture);
            }
        }
        
        internal static string Seitenstahl_rechts_en {
            get {
                return ResourceManager.GetString("Seitenstahl_rechts_en", resourceCulture);
            }
        }
        
        internal static string Seitenstahl_rechts_fr {
            get {
                return ResourceManager.GetString("Seitenstahl_rechts_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SF_450W_Ww {
            get {
                object obj = ResourceManager.GetObject("SF_450W_Ww", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Texts only. The Hinweisb_Fr_SichAbstand image is stored under a prefixed key.
        /// </summary>
        internal static string SichAbstand_de {
            get {
                return ResourceManager.GetString("SichAbstand_de", resourceCulture);
            }
        }
        
        internal static string SichAbstand_en {
            get {
                return ResourceManager.GetString("SichAbstand_en", resourceCulture);
            }
        }
        
        internal static string SichAbstand_fr {
            get {
                return ResourceManager.GetString("SichAbstand_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Simul_ images have no text properties.
        /// </summary>
        internal static System.Drawing.Bitmap Simul_Freiformteil_160x80 {
            get {
                object obj = ResourceManager.GetObject("Simul_Freiformteil_160x80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Simul_Maschinenbauteil_160x {
            get {
                object obj = ResourceManager.GetObject("Simul_Maschinenbauteil_160x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image plus three texts under the stem Spindeldrehzahl.
        /// </summary>
        internal static System.Drawing.Bitmap Spindeldrehzahl {
            get {
                object obj = ResourceManager.GetObject("Spindeldrehzahl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Spindeldrehzahl_de {
            get {
                return ResourceManager.GetString("Spindeldrehzahl_de", resourceCulture);
            }
        }
        
        internal static string Spindeldrehzahl_en {
            get {
                return ResourceManager.GetString("Spindeldrehzahl_en", resourceCulture);
            }
        }
        
        internal static string Spindeldrehzahl_fr {
            get {
                return ResourceManager.GetString("Spindeldrehzahl_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// StartHoehe and StartHoeheFraes are separate text stems. Fraes is part of the stem, not a
        /// language suffix.
        /// </summary>
        internal static string StartHoehe_de {
            get {
                return ResourceManager.GetString("StartHoehe_de", resourceCulture);
            }
        }
        
        internal static string StartHoehe_en {
            get {
                return ResourceManager.GetString("StartHoehe_en", resourceCulture);
            }
        }
        
        internal static string StartHoehe_fr {
            get {
                return ResourceManager.GetString("StartHoehe_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only, the Fraes variant of StartHoehe.
        /// </summary>
        internal static string StartHoeheFraes_de {
            get {
                return ResourceManager.GetString("StartHoeheFraes_de", resourceCulture);
            }
        }
        
        internal static string StartHoeheFraes_en {
            get {
                return ResourceManager.GetString("StartHoeheFraes_en", resourceCulture);
            }
        }
        
        internal static string StartHoeheFraes_fr {
            get {
                return ResourceManager.GetString("StartHoeheFraes_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. Hinweisb_DrFr_StartWinkel is a separate image key.
        /// </summary>
        internal static string StartWinkel_de {
            get {
                return ResourceManager.GetString("StartWinkel_de", resourceCulture);
            }
        }
        
        internal static string StartWinkel_en {
            get {
                return ResourceManager.GetString("StartWinkel_en", resourceCulture);
            }
        }
        
        internal static string StartWinkel_fr {
            get {
                return ResourceManager.GetString("StartWinkel_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image only, with no language variants.
        /// </summary>
        internal static System.Drawing.Bitmap STL_x300_y180 {
            get {
                object obj = ResourceManager.GetObject("STL_x300_y180", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// No _de or _en property exists for this base name. Only the French key is available here.
        /// </summary>
        internal static string Stufenbohrung_fr {
            get {
                return ResourceManager.GetString("Stufenbohrung_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// This base name has only the de and de1 keys. No _en or _fr property exists for it.
        /// </summary>
        internal static string TascheKontur_de {
            get {
                return ResourceManager.GetString("TascheKontur_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// Trailing de1, the same pattern as Bahn_offen_de1 and Einzelteil_de1.
        /// </summary>
        internal static string TascheKontur_de1 {
            get {
                return ResourceManager.GetString("TascheKontur_de1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only, with all three languages.
        /// </summary>
        internal static string TascheUeberlappung_de {
            get {
                return ResourceManager.GetString("TascheUeberlappung_de", resourceCulture);
            }
        }
        
        internal static string TascheUeberlappung_en {
            get {
                return ResourceManager.GetString("TascheUeberlappung_en", resourceCulture);
            }
        }
        
        internal static string TascheUeberlappung_fr {
            get {
                return ResourceManager.GetString("TascheUeberlappung_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// TascheWinkel has all three languages, while TascheWinkelPar below has only de.
        /// </summary>
        internal static string TascheWinkel_de {
            get {
                return ResourceManager.GetString("TascheWinkel_de", resourceCulture);
            }
        }
        
        internal static string TascheWinkel_en {
            get {
                return ResourceManager.GetString("TascheWinkel_en", resourceCulture);
            }
        }
        
        internal static string TascheWinkel_fr {
            get {
                return ResourceManager.GetString("TascheWinkel_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// No _en or _fr property exists for this base name, unlike TascheWinkel above.
        /// </summary>
        internal static string TascheWinkelPar_de {
            get {
                return ResourceManager.GetString("TascheWinkelPar_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tiefe_Ges and Tiefe_Teil each have an image and three texts.
        /// </summary>
        internal static System.Drawing.Bitmap Tiefe_Ges {
            get {
                object obj = ResourceManager.GetObject("Tiefe_Ges", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Tiefe_Ges_de {
            get {
                return ResourceManager.GetString("Tiefe_Ges_de", resourceCulture);
            }
        }
        
        internal static string Tiefe_Ges_en {
            get {
                return ResourceManager.GetString("Tiefe_Ges_en", resourceCulture);
            }
        }
        
        internal static string Tiefe_Ges_fr {
            get {
                return ResourceManager.GetString("Tiefe_Ges_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image plus three texts, the partner stem of Tiefe_Ges.
        /// </summary>
        internal static System.Drawing.Bitmap Tiefe_Teil {
            get {
                object obj = ResourceManager.GetObject("Tiefe_Teil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Tiefe_Teil_de {
            get {
                return ResourceManager.GetString("Tiefe_Teil_de", resourceCulture);
            }
        }
        
        internal static string Tiefe_Teil_en {
            get {
                return ResourceManager.GetString("Tiefe_Teil_en", resourceCulture);
            }
        }
        
        internal static string Tiefe_Teil_fr {
            get {
                return ResourceManager.GetString("Tiefe_Teil_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three images by tip form only (Flach, Gerundet, Kugel), without the shaft segment that
        /// the other cutter families carry.
        /// </summary>
        internal static System.Drawing.Bitmap TNutenfraeser_Flach {
            get {
                object obj = ResourceManager.GetObject("TNutenfraeser_Flach", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TNutenfraeser_Gerundet {
            get {
                object obj = ResourceManager.GetObject("TNutenfraeser_Gerundet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TNutenfraeser_Kugel {
            get {
                object obj = ResourceManager.GetObject("TNutenfraeser_Kugel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Tonnenfraeser has the two shaft forms and no tip form.
        /// </summary>
        internal static System.Drawing.Bitmap Tonnenfraeser_ZylinderKonus {
            get {
                object obj = ResourceManager.GetObject("Tonnenfraeser_ZylinderKonus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Tonnenfraeser_Zylindrisch {
            get {
                object obj = ResourceManager.GetObject("Tonnenfraeser_Zylindrisch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Image plus three texts under the stem Uebermass.
        /// </summary>
        internal static System.Drawing.Bitmap Uebermass {
            get {
                object obj = ResourceManager.GetObject("Uebermass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Uebermass_de {
            get {
                return ResourceManager.GetString("Uebermass_de", resourceCulture);
            }
        }
        
        internal static string Uebermass_en {
            get {
                return ResourceManager.GetString("Uebermass_en", resourceCulture);
            }
        }
        
        internal static string Uebermass_fr {
            get {
                return ResourceManager.GetString("Uebermass_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. Hinweisb_Fr_UhrzeigerSinn is a separate image key.
        /// </summary>
        internal static string UhrzeigerSinn_de {
            get {
                return ResourceManager.GetString("UhrzeigerSinn_de", resourceCulture);
            }
        }
        
        internal static string UhrzeigerSinn_en {
            get {
                return ResourceManager.GetString("UhrzeigerSinn_en", resourceCulture);
            }
        }
        
        internal static string UhrzeigerSinn_fr {
            get {
                return ResourceManager.GetString("UhrzeigerSinn_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same two shaft forms as Radienfraeser. The stems differ by the Voll prefix, so a prefix
        /// match on Radienfraeser does not include these.
        /// </summary>
        internal static System.Drawing.Bitmap Vollradienfraeser_ZylinderKonus {
            get {
                object obj = ResourceManager.GetObject("Vollradienfraeser_ZylinderKonus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Vollradienfraeser_Zylindrisch {
            get {
                object obj = ResourceManager.GetObject("Vollradienfraeser_Zylindrisch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Only a German key is defined under this base name.
        /// </summary>
        internal static string Vorlage_1_de {
            get {
                return ResourceManager.GetString("Vorlage_1_de", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vorschub_XY and Vorschub_Z have images and texts. VorschubX further down has texts only
        /// and no underscore, so it is a third stem.
        /// </summary>
        internal static System.Drawing.Bitmap Vorschub_XY {
            get {
                object obj = ResourceManager.GetObject("Vorschub_XY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Vorschub_XY_de {
            get {
                return ResourceManager.GetString("Vorschub_XY_de", resourceCulture);
            }
        }
        
        internal static string Vorschub_XY_en {
            get {
                return ResourceManager.GetString("Vorschub_XY_en", resourceCulture);
            }
        }
        
        internal static string Vorschub_XY_fr {
            get {
                return ResourceManager.GetString("Vorschub_XY_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Vorschub_Z {
            get {
                object obj = ResourceManager.GetObject("Vorschub_Z", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Vorschub_Z_de {
            get {
                return ResourceManager.GetString("Vorschub_Z_de", resourceCulture);
            }
        }
        
        internal static string Vorschub_Z_en {
            get {
                return ResourceManager.GetString("Vorschub_Z_en", resourceCulture);
            }
        }
        
        internal static string Vorschub_Z_fr {
            get {
                return ResourceManager.GetString("Vorschub_Z_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. It is a different stem from Vorschub_XY and Vorschub_Z.
        /// </summary>
        internal static string VorschubX_de {
            get {
                return ResourceManager.GetString("VorschubX_de", resourceCulture);
            }
        }
        
        internal static string VorschubX_en {
            get {
                return ResourceManager.GetString("VorschubX_en", resourceCulture);
            }
        }
        
        internal static string VorschubX_fr {
            get {
                return ResourceManager.GetString("VorschubX_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap WABECO_CC_F1210_weich {
            get {
                object obj = ResourceManager.GetObject("WABECO_CC_F1210_weich", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The five Werkzeug options (Bohrer, Durchmesser, Gravierstichel, Kugelfraeser,
        /// Schaftfraeser) each have an image and three texts.
        /// </summary>
        internal static System.Drawing.Bitmap Werkzeug_Bohrer {
            get {
                object obj = ResourceManager.GetObject("Werkzeug_Bohrer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Werkzeug_Bohrer_de {
            get {
                return ResourceManager.GetString("Werkzeug_Bohrer_de", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Bohrer_en {
            get {
                return ResourceManager.GetString("Werkzeug_Bohrer_en", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Bohrer_fr {
            get {
                return ResourceManager.GetString("Werkzeug_Bohrer_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Werkzeug_Durchmesser {
            get {
                object obj = ResourceManager.GetObject("Werkzeug_Durchmesser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Werkzeug_Durchmesser_de {
            get {
                return ResourceManager.GetString("Werkzeug_Durchmesser_de", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Durchmesser_en {
            get {
                return ResourceManager.GetString("Werkzeug_Durchmesser_en", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Durchmesser_fr {
            get {
                return ResourceManager.GetString("Werkzeug_Durchmesser_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Werkzeug_Gravierstichel {
            get {
                object obj = ResourceManager.GetObject("Werkzeug_Gravierstichel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Werkzeug_Gravierstichel_de {
            get {
                return ResourceManager.GetString("Werkzeug_Gravierstichel_de", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Gravierstichel_en {
            get {
                return ResourceManager.GetString("Werkzeug_Gravierstichel_en", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Gravierstichel_fr {
            get {
                return ResourceManager.GetString("Werkzeug_Gravierstichel_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Spelled Kugelfraeser with the e, matching Kugelfraeser_ZylinderKonus but not
        /// Kugelfraser_Zylindrisch.
        /// </summary>
        internal static System.Drawing.Bitmap Werkzeug_Kugelfraeser {
            get {
                object obj = ResourceManager.GetObject("Werkzeug_Kugelfraeser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Werkzeug_Kugelfraeser_de {
            get {
                return ResourceManager.GetString("Werkzeug_Kugelfraeser_de", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Kugelfraeser_en {
            get {
                return ResourceManager.GetString("Werkzeug_Kugelfraeser_en", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Kugelfraeser_fr {
            get {
                return ResourceManager.GetString("Werkzeug_Kugelfraeser_fr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Werkzeug_Schaftfraeser {
            get {
                object obj = ResourceManager.GetObject("Werkzeug_Schaftfraeser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Werkzeug_Schaftfraeser_de {
            get {
                return ResourceManager.GetString("Werkzeug_Schaftfraeser_de", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Schaftfraeser_en {
            get {
                return ResourceManager.GetString("Werkzeug_Schaftfraeser_en", resourceCulture);
            }
        }
        
        internal static string Werkzeug_Schaftfraeser_fr {
            get {
                return ResourceManager.GetString("Werkzeug_Schaftfraeser_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. Hinweisb_DrFr_WinkelAnzahl is a separate image key.
        /// </summary>
        internal static string WinkelAnzahl_de {
            get {
                return ResourceManager.GetString("WinkelAnzahl_de", resourceCulture);
            }
        }
        
        internal static string WinkelAnzahl_en {
            get {
                return ResourceManager.GetString("WinkelAnzahl_en", resourceCulture);
            }
        }
        
        internal static string WinkelAnzahl_fr {
            get {
                return ResourceManager.GetString("WinkelAnzahl_fr", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts only. Hinweisb_DrFr_WinkelVersatz is a separate image key.
        /// </summary>
        internal static string WinkelVersatz_de {
            get {
                return ResourceManager.GetString("WinkelVersatz_de", resourceCulture);
            }
        }
        
        internal static string WinkelVersatz_en {
            get {
                return ResourceManager.GetString("WinkelVersatz_en", resourceCulture);
            }
        }
        
        internal static string WinkelVersatz_fr {
            get {
                // Last getter in the class. Like the others, it returns null if the entry is
                // missing and throws InvalidOperationException if the stored value is not a
                // string.
                return ResourceManager.GetString("WinkelVersatz_fr", resourceCulture);
            }
        }
    }
}
