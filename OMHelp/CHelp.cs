/*
 * Finds the full path of a file in the Help folder beside the running assembly; the parameterless
 * overload looks for index.htm.
 */
using System.IO;
using System.Reflection;


namespace OMHelp
{
	public class CHelp
	{
		public CHelp()
		{
		}

		public  static  string DajIndeks()
		{ 
			string path;   
			path = Assembly.GetExecutingAssembly().Location;
			path = Path.GetDirectoryName(path);
			DirectoryInfo myDir = new DirectoryInfo(path + @"\Help");
			FileInfo[] files = myDir.GetFiles("index.htm");
			return ((FileInfo)files.GetValue(0)).FullName;
           
		}

		public  static  string DajIndeks(string file_name)
		{ 
			string path;   
			path = Assembly.GetExecutingAssembly().Location;
			path = Path.GetDirectoryName(path);
			DirectoryInfo myDir = new DirectoryInfo(path + @"\Help");
			// file_name is a search pattern, so wildcards can match several files and only the
			// first is returned; GetValue(0) throws IndexOutOfRangeException when nothing matches.
			FileInfo[] files = myDir.GetFiles(file_name);
			return ((FileInfo)files.GetValue(0)).FullName;
		}    

		    
	}
}
