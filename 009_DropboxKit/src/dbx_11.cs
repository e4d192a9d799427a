using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesMoveBatchCheckResultMetadata {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		/// <summary>
		/// int caps this at 2147483647 bytes.
		/// </summary>
		public int size;
		public string path_lower;
		public string path_display;
		public FilesMoveBatchCheckResultSharingInfo sharing_info;
		public List<FilesMoveBatchCheckResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	/// <summary>
	/// This wrapper has no tag of its own. Whether an item succeeded is known only from the
	/// enclosing result's tag.
	/// </summary>
	[System.Serializable]
	public class FilesMoveBatchCheckResultEntry {
		public FilesMoveBatchCheckResultMetadata metadata;
	}
	/// <summary>
	/// This result and its nested types below use auto-properties. Unity's JsonUtility fills only
	/// public fields, so these values are set only by a serializer that reads properties.
	/// </summary>
	[System.Serializable]
	public class FilesMoveBatchCheckv2Result {
		public string tag;
		public List<FilesMoveBatchCheckv2ResultEntry> entries;
		public string error_summary;
		public FilesMoveBatchCheckv2ResultError error;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultSharingInfo {
		/// <summary>
		/// Properties are not serialized by JsonUtility. After a parse with it, these stay at their
		/// defaults.
		/// </summary>
		public bool read_only {get; set;}
		public string parent_shared_folder_id {get; set;}
		public string modified_by {get; set;}
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultField {
		public string name {get; set;}
		public string value {get; set;}
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultPropertyGroup {
		public string template_id {get; set;}
		public List<FilesMoveBatchCheckv2ResultField> fields {get; set;}
	}
}
