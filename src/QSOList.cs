using System.Collections.Generic;

namespace ZalleDor
{
    class QSOList
    {
        public static List<VariablesQSORecord> QSOlist = new List<VariablesQSORecord>();  //The whole log in memory.
    }
}
