/// <summary>
/// Plain data record with public fields and no behaviour, which suits XmlSerializer. It holds one
/// float, a ulusdata reference, a string, several bool flags and a long run of integer counters and
/// levels. No field is tied to another, so outside code must keep related values consistent when it
/// writes them.
/// </summary>
public class bolgedata {
    public float bnuf;
    public ulusdata bul;
    public int bcind;
    public int bgel;
    public bool dkvar;
    public bool sguc;
    public int bpsay;
    public int bgpsay;
    public int btsay;
    public int bgtsay;
    public int bfasay;
    public int bgfasay;
    public int batsay;
    public int bafasay;
    public int bhsay;
    public int bghsay;
    public int bjsay;
    public int bgjsay;
    public int busay;
    public int btgsay;
    public int bgtgsay;
    public int bugsay;
    public int bdasay;
    public int bnusay;
    public string bis;
    public int bgbas;
    public int bogtetki;
    public int begtetki;
    public int bemlvl;
    public int bsslvl;
    public int btmlvl;
    public int bticmlvl;
    public int byklvl;
    public int bulvl;
    public int balvl;
    public int beslvl;
    public int btlvl;
    public int bglvl;
    public int bslvl;
    public int bsivlvl;
    public bool isDemir;
    public bool isElmas;
    public bool isBakir;
}
