/*
 * Search match and result shapes, plus the upload result. Both search shapes wrap each hit three
 * levels deep: a match, metadata with a tag, then the inner record with the file details.
 * FilesSearchResult holds the fields of both paging styles, has_more with cursor and more with
 * start. Whichever style the body uses is filled and the rest keep their defaults. The root-object
 * classes repeat only matches and has_more, with no error fields.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesSearchContinueMatch {
		public FilesSearchContinueMetadata metadata;
	}
	/// <summary>
	/// Has the same matches and has_more as FilesSearchContinueResult but no error fields, so an
	/// error body leaves both at their defaults.
	/// </summary>
	[System.Serializable]
	public class FilesSearchContinueRootObject {
		public List<FilesSearchContinueMatch> matches;
		public bool has_more;
	}
	[System.Serializable]
	public class FilesSearchResult {
		public List<FilesSearchResultMatch> matches;
		public bool has_more;
		public string cursor;
		public bool more;
		/// <summary>
		/// An int offset paired with more. It is kept beside cursor and has_more so one class reads
		/// either paging form.
		/// </summary>
		public int start;
		public string error_summary;
		public FilesSearchResultError error;
	}
	[System.Serializable]
	public class FilesSearchResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesSearchResultMatchType {
		public string tag;
	}
	[System.Serializable]
	public class FilesSearchResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesSearchResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesSearchResultPropertyGroup {
		public string template_id;
		public List<FilesSearchResultField> fields;
	}
	[System.Serializable]
	public class FilesSearchResultMetadata2 {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesSearchResultSharingInfo sharing_info;
		public bool is_downloadable;
		public List<FilesSearchResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesSearchResultMetadata {
		public string tag;
		public FilesSearchResultMetadata2 metadata;
	}
	[System.Serializable]
	public class FilesSearchResultMatch {
		/// <summary>
		/// Reaching a file name takes matches[0].metadata.metadata.name, one level deeper than the
		/// match itself.
		/// </summary>
		public FilesSearchResultMetadata metadata;
	}
	[System.Serializable]
	public class FilesSearchResultRootObject {
		public List<FilesSearchResultMatch> matches;
		public bool has_more;
	}
	[System.Serializable]
	public class FilesUploadResult {
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		/// <summary>
		/// A long, because upload sizes can pass the int limit of 2,147,483,647 bytes.
		/// </summary>
		public long size;
		public string path_lower;
		public string path_display;
		public FilesUploadResultSharingInfo sharing_info;
		public List<FilesUploadResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
		public string error_summary;
		/// <summary>
		/// Set on failure; the metadata fields above then keep their defaults.
		/// </summary>
		public FilesUploadResultError error;
	}
	[System.Serializable]
	public class FilesUploadResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesUploadResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesUploadResultField {
		public string name;
		public string value;
	}
}
