namespace ZalleDor
{
    class VariablesQSORecord
    {
        public string fldCall = "";
        public string fldBand = "";
        public string fldModeContest = "";
        public string fldDateStr = "";
        public string fldTimeOnStr = "";
        public string fldSerialNoR = "";
        public string fldSerialNoS = "";
        public string fldSection = "";  //The multiplier: a section of up to 3 letters, or a DX name.
        public int fldPrimaryKey = 0;   //The Rec#; 0 until the log file numbers it.
    }
}
