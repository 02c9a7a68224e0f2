using System.Collections.Generic;

namespace ZalleDor
{
    class QSOListTemp
    {
        public static List<VariablesQSORecord> QSOlistTemp = new List<VariablesQSORecord>();  //The contacts just listed.
    }
}
