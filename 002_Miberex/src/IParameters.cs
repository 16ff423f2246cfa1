/*
 * Contract for a parameters file: create it, load it as a DataSet, and save a DataSet back.
 */
using System.Data;

namespace Miberex
{
    public interface IParameters
    {
        bool CreateBaseFile(bool Override);

         DataSet LoadFile();

         bool SaveDataToFile(DataSet ds);
    }
}
