/*
 * Shapes for the v2 move-batch check and the v1 move batch. In the v2 check shape, each entry
 * nests the moved item under success, which adds is_downloadable and file lock details to the
 * usual metadata fields. The v1 move-batch result lists entries that wrap metadata, with
 * async_job_id and the error fields alongside, so one class fits any of those bodies.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultFileLockInfo {
		public bool is_lockholder;
		public string lockholder_name;
		/// <summary>
		/// The lock time stays a raw string and is not parsed here.
		/// </summary>
		public string created;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultSuccess {
		/// <summary>
		/// This is a field, so JsonUtility fills it.
		/// </summary>
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesMoveBatchCheckv2ResultSharingInfo sharing_info;
		public bool is_downloadable;
		public List<FilesMoveBatchCheckv2ResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
		/// <summary>
		/// This is unset when the file has no lock.
		/// </summary>
		public FilesMoveBatchCheckv2ResultFileLockInfo file_lock_info;
	}
	[System.Serializable]
	public class FilesMoveBatchCheckv2ResultEntry {
		public string tag;
		/// <summary>
		/// Holds the item's metadata. The entry's own tag sits beside it, separate from
		/// success.tag.
		/// </summary>
		public FilesMoveBatchCheckv2ResultSuccess success;
	}
	[System.Serializable]
	public class FilesMoveBatchResult {
		public string tag;
		public List<FilesMoveBatchResultEntry> entries;
		/// <summary>
		/// Kept beside entries so a body with a job id and a body with a result list fill the same
		/// class.
		/// </summary>
		public string async_job_id;
		public string error_summary;
		public FilesMoveBatchResultError error;
	}
	[System.Serializable]
	public class FilesMoveBatchResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesMoveBatchResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesMoveBatchResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesMoveBatchResultPropertyGroup {
		public string template_id;
		public List<FilesMoveBatchResultField> fields;
	}
	[System.Serializable]
	public class FilesMoveBatchResultMetadata {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesMoveBatchResultSharingInfo sharing_info;
		public List<FilesMoveBatchResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesMoveBatchResultEntry {
		/// <summary>
		/// The only field: unlike the v2 check entry, this level has no tag, only the one inside
		/// metadata.
		/// </summary>
		public FilesMoveBatchResultMetadata metadata;
	}
}
