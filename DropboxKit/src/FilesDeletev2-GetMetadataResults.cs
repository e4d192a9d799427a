/*
 * Response shapes for the single delete and get-metadata calls, as serializable classes whose
 * public fields match the JSON keys by name. The delete result wraps its metadata in a nested
 * object. The get-metadata result puts the metadata fields at top level, next to error_summary and
 * error. Each call has its own copy of the sharing, field and property-group classes, so a change
 * to one shape must be repeated in each.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesDeletev2Result {
		public FilesDeletev2ResultMetadata metadata;
		public string error_summary;
		public FilesDeletev2ResultError error;
	}
	[System.Serializable]
	public class FilesDeletev2ResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesDeletev2ResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesDeletev2ResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesDeletev2ResultPropertyGroup {
		public string template_id;
		public List<FilesDeletev2ResultField> fields;
	}
	[System.Serializable]
	public class FilesDeletev2ResultMetadata {
		public string tag;
		public string name;
		public string id;
		/// <summary>
		/// Both timestamps stay as the raw strings from the response; nothing here parses them.
		/// </summary>
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesDeletev2ResultSharingInfo sharing_info;
		public List<FilesDeletev2ResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	/// <summary>
	/// Takes either a file or folder record or an error body. On an error, name, id and the other
	/// metadata fields keep their defaults and error_summary is set.
	/// </summary>
	[System.Serializable]
	public class FilesGetMetadataResult {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesGetMetadataResultSharingInfo sharing_info;
		public List<FilesGetMetadataResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
		public string error_summary;
		public FilesGetMetadataResultError error;
	}
	[System.Serializable]
	public class FilesGetMetadataResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesGetMetadataResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesGetMetadataResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesGetMetadataResultPropertyGroup {
		public string template_id;
		public List<FilesGetMetadataResultField> fields;
	}
}
