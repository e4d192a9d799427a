/*
 * Response shapes for the v2 move batch, a single v2 move, permanent delete, restore and the
 * save-URL job-status check. The move results carry full metadata with their own nested sharing
 * and property-group classes. Permanent delete and restore hold only error_summary and error, so
 * any other keys in a success body are not captured. The save-URL job-status result adds just a
 * tag beside the error fields.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesMoveBatchv2Result {
		public string tag;
		public List<FilesMoveBatchv2ResultEntry> entries;
		/// <summary>
		/// Held beside entries so one class fits both a direct result and a body that returns a job
		/// id.
		/// </summary>
		public string async_job_id;
		public string error_summary;
		public FilesMoveBatchv2ResultError error;
	}
	[System.Serializable]
	public class FilesMoveBatchv2ResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesMoveBatchv2ResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesMoveBatchv2ResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesMoveBatchv2ResultPropertyGroup {
		public string template_id;
		public List<FilesMoveBatchv2ResultField> fields;
	}
	[System.Serializable]
	public class FilesMoveBatchv2ResultMetadata {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesMoveBatchv2ResultSharingInfo sharing_info;
		public List<FilesMoveBatchv2ResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesMoveBatchv2ResultEntry {
		/// <summary>
		/// Entries here have only metadata and no tag, matching the v1 move-batch entry.
		/// </summary>
		public FilesMoveBatchv2ResultMetadata metadata;
	}
	[System.Serializable]
	public class FilesMovev2Result {
		/// <summary>
		/// A single move wraps its metadata in one object rather than a list, like the v2 delete
		/// result.
		/// </summary>
		public FilesMovev2ResultMetadata metadata;
		public string error_summary;
		public FilesMovev2ResultError error;
	}
	[System.Serializable]
	public class FilesMovev2ResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesMovev2ResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesMovev2ResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesMovev2ResultPropertyGroup {
		public string template_id;
		public List<FilesMovev2ResultField> fields;
	}
	[System.Serializable]
	public class FilesMovev2ResultMetadata {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesMovev2ResultSharingInfo sharing_info;
		public List<FilesMovev2ResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	/// <summary>
	/// With no success fields, the only sign of success is that error_summary and error stay at
	/// their defaults.
	/// </summary>
	[System.Serializable]
	public class FilesPermanentlyDeleteResult {
		public string error_summary;
		public FilesPermanentlyDeleteResultError error;
	}
	[System.Serializable]
	public class FilesPermanentlyDeleteResultError {
		public string tag;
	}
	/// <summary>
	/// Like the permanent delete result, this holds only the error fields, so a restored file's
	/// details are not captured.
	/// </summary>
	[System.Serializable]
	public class FilesRestoreResult {
		public string error_summary;
		public FilesRestoreResultError error;
	}
	[System.Serializable]
	public class FilesRestoreResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesSaveURLCheckJobStatusResult {
		/// <summary>
		/// The job's state arrives only as this tag. There is no metadata field to receive a
		/// finished job's file details.
		/// </summary>
		public string tag;
		public string error_summary;
		public FilesSaveURLCheckJobStatusResultError error;
	}
	[System.Serializable]
	public class FilesSaveURLCheckJobStatusResultError {
		public string tag;
	}
}
