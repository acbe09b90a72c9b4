/*
 * Checks that each given path exists and throws FileNotFoundException naming the first missing
 * one; an empty list passes.
 */
using System.IO;

namespace Velrimex
{
	public class File
	{
		public static void FilesExists(string[] path_list)
		{
			foreach ( var path in path_list)
			{
				if (!System.IO.File.Exists(path))
				{
					throw new FileNotFoundException(path + "が見つかりません。");
				}
			}
		}
	}
}
