/*
 * Data shapes for a batch delete response, as serializable classes with public fields named after
 * the JSON keys. The top class holds the success list, an async job id and the error fields side
 * by side, so one type fits any of those bodies. Fields of the shapes that are absent keep their
 * defaults.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesDeleteBatchResult {
		public string tag;
		public List<FilesDeleteBatchResultEntry> entries;
		public string error_summary;
		/// <summary>
		/// Kept beside entries and tag so a body that carries a job id fills the same class as one
		/// that lists results.
		/// </summary>
		public string async_job_id;
		public FilesDeleteBatchResultError error;
	}
	[System.Serializable]
	public class FilesDeleteBatchResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesDeleteBatchResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesDeleteBatchResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesDeleteBatchResultPropertyGroup {
		public string template_id;
		public List<FilesDeleteBatchResultField> fields;
	}
	[System.Serializable]
	public class FilesDeleteBatchResultMetadata {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		/// <summary>
		/// A long, since a size above 2,147,483,647 bytes would not fit an int; a 3 GB file is
		/// 3,221,225,472 bytes.
		/// </summary>
		public long size;
		public string path_lower;
		public string path_display;
		public FilesDeleteBatchResultSharingInfo sharing_info;
		public List<FilesDeleteBatchResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesDeleteBatchResultEntry {
		public string tag;
		public FilesDeleteBatchResultMetadata metadata;
	}
}
