namespace DAT
{
    /// <summary>
    /// The kinds of job a drawing is made for, as File_Data[].Betriebsmode holds them. The
    /// numbers follow A.Mode: milling, turning and their combination first, their NC-only
    /// variants as 7 to 9, the STL import as the quick-and-simple mode 11.
    /// </summary>
    public enum nccad_create
    {
        Fraesen = 1,
        Drehen = 2,
        Ausstechen = 3,
        _3DFEinstechen = 4,
        _3DDrehen = 5,
        _3DEinstechen = 6,
        FraesenNC = 7,
        DrehenNC = 8,
        AusstechenNC = 9,
        _3DfraesenCAM = 10,
        _3DImportSTL = 11,
        _3DFraesen = 12,
        _3DFraesenSimulation = 13,
        _3DfraesenCAM_Tool_Path_Manager = 16,
    }
}
