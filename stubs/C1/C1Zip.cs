// Stand-in for ComponentOne's C1.C1Zip: only the members the code calls, handing on to DotNetZip.
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace C1.C1Zip
{
	public class C1ZipFile
	{
		private ZipFile m_zip;
		private string m_fileName;
		private C1ZipEntryCollection m_entries;

		public string Password { get; set; }

		public C1ZipEntryCollection Entries
		{
			get { return m_entries; }
		}

		public void Create(string fileName)
		{
			m_fileName = fileName;
			m_zip = new ZipFile();
			m_entries = new C1ZipEntryCollection(this);
		}

		public void Open(string fileName)
		{
			m_fileName = fileName;
			m_zip = ZipFile.Read(fileName);
			m_entries = new C1ZipEntryCollection(this);
		}

		public void Close()
		{
			if (m_zip == null)
				return;
			// Unlike C1Zip, whose Create makes the file on disk at once, this stub writes the
			// archive only here in Close, and only once an entry has been added, so an archive
			// that is never closed is not written.
			if (m_entries.Written)
				m_zip.Save(m_fileName);
			m_zip.Dispose();
			m_zip = null;
		}

		internal ZipFile Zip
		{
			get { return m_zip; }
		}
	}

	public class C1ZipEntryCollection
	{
		private readonly C1ZipFile m_owner;

		internal C1ZipEntryCollection(C1ZipFile owner)
		{
			m_owner = owner;
		}

		internal bool Written { get; private set; }

		public int Count
		{
			get { return m_owner.Zip.Count; }
		}

		public C1ZipEntry this[int index]
		{
			get { return new C1ZipEntry(m_owner, new List<ZipEntry>(m_owner.Zip.Entries)[index]); }
		}

		/// <summary>A stream whose contents become the entry when it is closed.</summary>
		public Stream OpenWriter(string entryName, bool compress)
		{
			return new EntryWriter(this, entryName, compress);
		}

		private class EntryWriter : MemoryStream
		{
			private readonly C1ZipEntryCollection m_entries;
			private readonly string m_name;
			private readonly bool m_compress;
			private bool m_added;

			public EntryWriter(C1ZipEntryCollection entries, string name, bool compress)
			{
				m_entries = entries;
				m_name = name;
				m_compress = compress;
			}

			protected override void Dispose(bool disposing)
			{
				if (!m_added)
				{
					m_added = true;
					ZipFile zip = m_entries.m_owner.Zip;
					zip.Password = string.IsNullOrEmpty(m_entries.m_owner.Password) ? null : m_entries.m_owner.Password;
					zip.CompressionLevel = m_compress ? Ionic.Zlib.CompressionLevel.Default : Ionic.Zlib.CompressionLevel.None;
					ZipEntry entry = zip.AddEntry(m_name.Replace('\\', '/').TrimStart('/'), ToArray());
					m_entries.Written = true;
				}
				base.Dispose(disposing);
			}
		}
	}

	public class C1ZipEntry
	{
		private readonly C1ZipFile m_owner;
		private readonly ZipEntry m_entry;

		internal C1ZipEntry(C1ZipFile owner, ZipEntry entry)
		{
			m_owner = owner;
			m_entry = entry;
		}

		public Stream OpenReader()
		{
			MemoryStream data = new MemoryStream();
			if (string.IsNullOrEmpty(m_owner.Password))
				m_entry.Extract(data);
			else
				m_entry.ExtractWithPassword(data, m_owner.Password);
			data.Position = 0;
			return data;
		}
	}
}
