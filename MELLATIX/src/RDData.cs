/// <summary>
/// One record of the binary project file: an int id, a short varID, an element count and the
/// payload bytes. The one-argument constructor sets the first three to -1, which marks raw data
/// that saveRDFile writes without a header.
/// </summary>
public class RDData {
    public int id;
    public short varID;
    public int length;
    public byte[] data;

    public RDData(byte[] param)
    {
        this.id = -1;
        this.varID = -1;
        this.length = -1;
        this.data = param;
    }

    public RDData(int id, short varID, int length, byte[] param)
    {
        this.id = id;
        this.varID = varID;
        this.length = length;
        this.data = param;
    }
}
