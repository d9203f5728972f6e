// Stand-in for the J# runtime (vjslib): only the java.* and com.ms.vjsharp members that module40 calls.
using System;
using System.Collections;
using System.Text;

namespace java.util
{
	public class Vector
	{
		private ArrayList list = new ArrayList();

		public void addElement(object obj) { list.Add(obj); }
		public void removeAllElements() { list.Clear(); }
		public int size() { return list.Count; }
		/// <summary>
		/// An index outside the list throws ArgumentOutOfRangeException here, where
		/// java.util.Vector throws ArrayIndexOutOfBoundsException.
		/// </summary>
		public object elementAt(int index) { return list[index]; }
	}
}

namespace java.lang
{
	public class StringBuffer
	{
		private StringBuilder sb;

		public StringBuffer(string str) { sb = new StringBuilder(str); }
		public void setCharAt(int index, char ch) { sb[index] = ch; }
		public override string ToString() { return sb.ToString(); }
	}

	public class Integer
	{
		public static string toString(int i) { return Convert.ToString(i); }
	}
}

namespace com.ms.vjsharp.lang
{
	public class StringImpl
	{
		// The double-byte code page the callers count bytes in (GBK).
		private static Encoding gbk = Encoding.GetEncoding(936);

		public static int length(string str) { return str.Length; }
		public static char charAt(string str, int index) { return str[index]; }

		public static sbyte[] getBytes(string str)
		{
			return (sbyte[])(Array)gbk.GetBytes(str);
		}

		public static string createString(sbyte[] bytes, int offset, int count)
		{
			return gbk.GetString((byte[])(Array)bytes, offset, count);
		}
	}

	public class ObjectImpl
	{
		public static object clone(object obj)
		{
			return typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(obj, null);
		}
	}
}

namespace com.ms.vjsharp.cor
{
	[AttributeUsage(AttributeTargets.All)]
	public class JavaFlagsAttribute : Attribute
	{
		public JavaFlagsAttribute(int flags) { }
	}
}
