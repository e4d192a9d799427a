/*
 * Nested shapes for the list-revisions result and the top of the move-batch-check result.
 * FilesListRevisionsResult, in the folder-listing file, holds a list of
 * FilesListRevisionsResultEntry, each a flat file record with its own sharing info and property
 * groups. FilesMoveBatchCheckResult pairs a tag and an entries list with the error fields. Its
 * sharing, field and property-group classes mirror those in the other files.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesListRevisionsResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesListRevisionsResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesListRevisionsResultPropertyGroup {
		public string template_id;
		public List<FilesListRevisionsResultField> fields;
	}
	[System.Serializable]
	public class FilesListRevisionsResultEntry {
		/// <summary>
		/// Unlike most metadata classes here, this entry has no tag field.
		/// </summary>
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesListRevisionsResultSharingInfo sharing_info;
		public List<FilesListRevisionsResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckResult {
		public string tag;
		public List<FilesMoveBatchCheckResultEntry> entries;
		public string error_summary;
		public FilesMoveBatchCheckResultError error;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckResultPropertyGroup {
		public string template_id;
		public List<FilesMoveBatchCheckResultField> fields;
	}
}
