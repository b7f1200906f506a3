/*
 * Declares one internal class whose only members are 101 static dictionaries, Table1 through
 * Table101, each mapping a string key to an int. The class has no methods and no initializers, so
 * every table stays null until other code assigns it.
 */
using System.Collections.Generic;
using System.Windows.Forms;



/// <summary>
/// All fields are static, so each table is one shared instance for the whole process, reached as
/// LookupTables.TableN. A Dictionary is not safe for concurrent writers, so filling a table from
/// more than one thread at once needs outside locking.
/// </summary>
internal class LookupTables
{
    /// <summary>
    /// Starts as null because there is no initializer. Reading or indexing it before an assignment
    /// throws a NullReferenceException.
    /// </summary>
    internal static Dictionary<string, int> Table1;
    /// <summary>
    /// Same rules as Table1: null until assigned. Once a dictionary is in place, indexing with a
    /// key it does not hold throws KeyNotFoundException, while TryGetValue returns false. Keys are
    /// compared with whatever comparer the assigned dictionary was built with.
    /// </summary>
    internal static Dictionary<string, int> Table2;
    internal static Dictionary<string, int> Table3;
    internal static Dictionary<string, int> Table4;
    internal static Dictionary<string, int> Table5;
    internal static Dictionary<string, int> Table6;
    internal static Dictionary<string, int> Table7;
    internal static Dictionary<string, int> Table8;
    internal static Dictionary<string, int> Table9;
    internal static Dictionary<string, int> Table10;
    internal static Dictionary<string, int> Table11;
    internal static Dictionary<string, int> Table12;
    internal static Dictionary<string, int> Table13;
    internal static Dictionary<string, int> Table14;
    internal static Dictionary<string, int> Table15;
    internal static Dictionary<string, int> Table16;
    internal static Dictionary<string, int> Table17;
    internal static Dictionary<string, int> Table18;
    internal static Dictionary<string, int> Table19;
    internal static Dictionary<string, int> Table20;
    internal static Dictionary<string, int> Table21;
    internal static Dictionary<string, int> Table22;
    internal static Dictionary<string, int> Table23;
    internal static Dictionary<string, int> Table24;
    internal static Dictionary<string, int> Table25;
    internal static Dictionary<string, int> Table26;
    internal static Dictionary<string, int> Table27;
    internal static Dictionary<string, int> Table28;
    internal static Dictionary<string, int> Table29;
    internal static Dictionary<string, int> Table30;
    internal static Dictionary<string, int> Table31;
    internal static Dictionary<string, int> Table32;
    internal static Dictionary<string, int> Table33;
    internal static Dictionary<string, int> Table34;
    internal static Dictionary<string, int> Table35;
    internal static Dictionary<string, int> Table36;
    internal static Dictionary<string, int> Table37;
    internal static Dictionary<string, int> Table38;
    internal static Dictionary<string, int> Table39;
    internal static Dictionary<string, int> Table40;
    internal static Dictionary<string, int> Table41;
    internal static Dictionary<string, int> Table42;
    internal static Dictionary<string, int> Table43;
    internal static Dictionary<string, int> Table44;
    internal static Dictionary<string, int> Table45;
    internal static Dictionary<string, int> Table46;
    internal static Dictionary<string, int> Table47;
    internal static Dictionary<string, int> Table48;
    internal static Dictionary<string, int> Table49;
    internal static Dictionary<string, int> Table50;
    internal static Dictionary<string, int> Table51;
    internal static Dictionary<string, int> Table52;
    internal static Dictionary<string, int> Table53;
    internal static Dictionary<string, int> Table54;
    internal static Dictionary<string, int> Table55;
    internal static Dictionary<string, int> Table56;
    internal static Dictionary<string, int> Table57;
    internal static Dictionary<string, int> Table58;
    internal static Dictionary<string, int> Table59;
    internal static Dictionary<string, int> Table60;
    internal static Dictionary<string, int> Table61;
    internal static Dictionary<string, int> Table62;
    internal static Dictionary<string, int> Table63;
    internal static Dictionary<string, int> Table64;
    internal static Dictionary<string, int> Table65;
    internal static Dictionary<string, int> Table66;
    internal static Dictionary<string, int> Table67;
    internal static Dictionary<string, int> Table68;
    internal static Dictionary<string, int> Table69;
    internal static Dictionary<string, int> Table70;
    internal static Dictionary<string, int> Table71;
    internal static Dictionary<string, int> Table72;
    internal static Dictionary<string, int> Table73;
    internal static Dictionary<string, int> Table74;
    internal static Dictionary<string, int> Table75;
    internal static Dictionary<string, int> Table76;
    internal static Dictionary<string, int> Table77;
    internal static Dictionary<string, int> Table78;
    internal static Dictionary<string, int> Table79;
    internal static Dictionary<string, int> Table80;
    internal static Dictionary<string, int> Table81;
    internal static Dictionary<string, int> Table82;
    internal static Dictionary<string, int> Table83;
    internal static Dictionary<string, int> Table84;
    internal static Dictionary<string, int> Table85;
    internal static Dictionary<string, int> Table86;
    internal static Dictionary<string, int> Table87;
    internal static Dictionary<string, int> Table88;
    internal static Dictionary<string, int> Table89;
    internal static Dictionary<string, int> Table90;
    internal static Dictionary<string, int> Table91;
    internal static Dictionary<string, int> Table92;
    internal static Dictionary<string, int> Table93;
    internal static Dictionary<string, int> Table94;
    internal static Dictionary<string, int> Table95;
    internal static Dictionary<string, int> Table96;
    internal static Dictionary<string, int> Table97;
    internal static Dictionary<string, int> Table98;
    internal static Dictionary<string, int> Table99;
    internal static Dictionary<string, int> Table100;
    /// <summary>
    /// Last of the 101 tables. Adding another table means declaring one more field of the same type
    /// here.
    /// </summary>
    internal static Dictionary<string, int> Table101;
}
