/*
 * Response shapes for saving a URL into a file and for continuing a search. The save-URL result
 * puts file metadata, async_job_id and the error fields in one flat class, so it can hold an
 * immediate file result, a job id or an error. Search-continue results nest twice: a match holds a
 * FilesSearchContinueMetadata, whose metadata field holds the FilesSearchContinueMetadata2 record
 * with the file details.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesSaveURLResult {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesSaveURLResultSharingInfo sharing_info;
		public List<FilesSaveURLResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
		public string async_job_id;
		public string error_summary;
		public FilesSaveURLResultError error;
	}
	[System.Serializable]
	public class FilesSaveURLResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesSaveURLResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesSaveURLResultPropertyGroup {
		public string template_id;
		public List<FilesSaveURLResultField> fields;
	}
	[System.Serializable]
	public class FilesSaveURLResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesSearchContinueResult {
		/// <summary>
		/// Match items are declared in the upload-results file; a file name is reached as
		/// matches[0].metadata.metadata.name.
		/// </summary>
		public List<FilesSearchContinueMatch> matches;
		public bool has_more;
		public string error_summary;
		public FilesSearchContinueResultError error;
	}
	[System.Serializable]
	public class FilesSearchContinueResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesSearchContinueSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesSearchContinueField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesSearchContinuePropertyGroup {
		public string template_id;
		public List<FilesSearchContinueField> fields;
	}
	[System.Serializable]
	public class FilesSearchContinueMetadata2 {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesSearchContinueSharingInfo sharing_info;
		/// <summary>
		/// Present here, in the search metadata and in the v2 move-batch-check success, but in none
		/// of the other metadata classes.
		/// </summary>
		public bool is_downloadable;
		public List<FilesSearchContinuePropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesSearchContinueMetadata {
		public string tag;
		/// <summary>
		/// This outer tag sits beside the nested record, which carries its own tag.
		/// </summary>
		public FilesSearchContinueMetadata2 metadata;
	}
}
