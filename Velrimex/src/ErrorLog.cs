/*
 * Appends formatted error entries to an error.log file in a given directory. Writer creates the
 * file if it is absent, or opens it for appending, and wraps it in an auto-flushing StreamWriter.
 * Each WriteLine is framed with the time, the message and the stack trace at the call. Disposing
 * the writer closes the file.
 */
using System;
using System.IO;
using System.Text;

namespace Velrimex
{
	public static class ErrorLog
	{
		private static string FileName = "error.log";

		public class Writer : TextWriter
		{
			public Writer(string directory)
			{
				var fullpath = directory;

				// Adds the separator only when it is missing, so a directory given with or without
				// a trailing separator yields the same file path.
				if (!fullpath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					fullpath += Path.DirectorySeparatorChar;
				}

				this.Body = new StreamWriter(CreateOrOpen(fullpath + FileName)) { AutoFlush = true };
			}

			protected override void Dispose(bool disposing)
			{
				// Closing the inner writer releases the file.
				if (disposing)
				{
					this.Body.Dispose();
				}
				base.Dispose(disposing);
			}

			private TextWriter Body { get; set; }

			private static FileStream CreateOrOpen(string path)
			{
				if (!System.IO.File.Exists(path))
				{
					return System.IO.File.Create(path);
				}
				else
				{
					return System.IO.File.Open(path, FileMode.Append);
				}
			}

			public override Encoding Encoding { get { return this.Body.Encoding; } }

			public override void Flush()
			{
				// Each entry is already written out as it comes (AutoFlush).
				base.Flush();
				this.Body.Flush();
			}

			public override void WriteLine(string value)
			{
				// Only this overload is forwarded to the file. The trace comes from
				// Environment.StackTrace, so it shows the frames of the logging call rather than
				// those of an exception.
				this.Body.WriteLine(DateTime.Now + "\r\n[message]\r\n" + value + "\r\n[stacktrace]\r\n" + System.Environment.StackTrace);
			}
		}
	}
}
