/// <summary>
/// Four public unsigned 32-bit fields, A through D, grouped as one value.
/// </summary>
struct ABCDStruct
{
    public uint A;
    public uint B;
    public uint C;
    public uint D;
} ;
