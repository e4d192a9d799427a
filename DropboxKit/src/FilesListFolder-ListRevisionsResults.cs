/*
 * Response shapes for listing a folder and listing file revisions, plus the error type used by
 * FilesListFolderLongPollResult in the listing-continue file. Folder entries carry the metadata
 * fields directly, along with a tag. Revision entries use FilesListRevisionsResultEntry from the
 * list-revisions file.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	/// <summary>
	/// Referenced by FilesListFolderLongPollResult.error.
	/// </summary>
	[Serializable]
	public class FilesListFolderLongPollResultError {
		public string tag;
	}
	[Serializable]
	public class FilesListFolderResult {
		public List<FilesListFolderResultEntry> entries;
		public string cursor;
		/// <summary>
		/// Read together with cursor. The continue result repeats the same entries, cursor and
		/// has_more trio for later pages.
		/// </summary>
		public bool has_more;
		public string error_summary;
		public FilesListFolderResultError error;
	}
	[Serializable]
	public class FilesListFolderResultError {
		public string tag;
	}
	[Serializable]
	public class FilesListFolderResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
		/// <summary>
		/// Only this listing's sharing info and its continue copy carry traverse_only and
		/// no_access; the other sharing classes lack them.
		/// </summary>
		public bool traverse_only;
		public bool no_access;
	}
	[Serializable]
	public class FilesListFolderResultField {
		public string name;
		public string value;
	}
	[Serializable]
	public class FilesListFolderResultPropertyGroup {
		public string template_id;
		public List<FilesListFolderResultField> fields;
	}
	[Serializable]
	public class FilesListFolderResultEntry {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesListFolderResultSharingInfo sharing_info;
		public List<FilesListFolderResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[Serializable]
	public class FilesListRevisionsResult {
		public bool is_deleted;
		public List<FilesListRevisionsResultEntry> entries;
		public string error_summary;
		public FilesListRevisionsResultError error;
	}
	[Serializable]
	public class FilesListRevisionsResultError {
		public string tag;
	}
}
