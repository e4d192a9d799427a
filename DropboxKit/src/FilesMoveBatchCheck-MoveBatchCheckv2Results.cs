/*
 * Serializable reply shapes for batch-move status checks: the version 1 item metadata and its
 * entry wrapper, and the version 2 result with its error, sharing and property types. Plain public
 * fields let parsing fill each one by its JSON key name.
 */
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
		/// A long, so sizes past the int range fit without overflow.
		/// </summary>
		public long size;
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
	[System.Serializable]
	public class FilesMoveBatchCheckv2Result {
		/// <summary>
		/// The job state arrives as a plain string, compared as text rather than an enum.
		/// </summary>
		public string tag;
		public List<FilesMoveBatchCheckv2ResultEntry> entries;
		/// <summary>
		/// The error pair sits beside tag and entries, so one object can hold either outcome.
		/// </summary>
		public string error_summary;
		public FilesMoveBatchCheckv2ResultError error;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultPropertyGroup {
		public string template_id;
		/// <summary>
		/// Field values are strings, so any typed value needs parsing by the caller.
		/// </summary>
		public List<FilesMoveBatchCheckv2ResultField> fields;
	}
}
