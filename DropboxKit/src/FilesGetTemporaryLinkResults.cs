/*
 * Response shape for a temporary-link request: the link string and the metadata of the file it
 * points to, with error_summary and error for a failed call. The classes use public fields named
 * after the JSON keys so Unity's serializer can fill them.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesGetTemporaryLinkResult {
		public FilesGetTemporaryLinkResultMetadata metadata;
		/// <summary>
		/// The link as returned, kept as a plain string; nothing here checks or parses it.
		/// </summary>
		public string link;
		public string error_summary;
		public FilesGetTemporaryLinkResultError error;
	}
	[System.Serializable]
	public class FilesGetTemporaryLinkResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesGetTemporaryLinkResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesGetTemporaryLinkResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesGetTemporaryLinkResultPropertyGroup {
		public string template_id;
		public List<FilesGetTemporaryLinkResultField> fields;
	}
	[System.Serializable]
	public class FilesGetTemporaryLinkResultMetadata {
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesGetTemporaryLinkResultSharingInfo sharing_info;
		public List<FilesGetTemporaryLinkResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
}
