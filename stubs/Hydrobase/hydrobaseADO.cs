// Stand-in for the outside Hydrobase library's table reader, which is not in this code base:
// a .hbt table file is DataSet XML, read here with DataSet.ReadXml.
using System.Data;

namespace Hydrobase
{
    public class hydrobaseADO
    {
        public void AttachDataBaseinDataSet(DataSet dataSet, string fileName)
        {
            dataSet.ReadXml(fileName);
        }
    }
}
