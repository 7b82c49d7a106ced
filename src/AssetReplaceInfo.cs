namespace DaldaDor
{
    /// <summary>
    /// One asset that the install replaces: AssetName inside ResourcesFile (an assets file, inside
    /// Unity3DBundle when that is set) takes the bytes of the embedded RawDatFile. With isReqPathID
    /// the asset's path id is read from line pathIdLineNum of the link list.
    /// </summary>
    public class AssetReplaceInfo
    {
        public string AssetName { get; set; }
        public string ResourcesFile { get; set; }
        public string RawDatFile { get; set; }
        public string Unity3DBundle { get; set; }
        public bool isReqPathID { get; set; }
        public int pathIdLineNum { get; set; }
    }
}
