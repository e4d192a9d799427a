/*
 * Response shapes for two calls. The temporary upload link result carries only the link and the
 * error fields. The thumbnail batch result returns a list of entries, each pairing a tag, file
 * metadata and thumbnail data. Its types nest as result, entry, metadata, then sharing info and
 * property groups, each with its own copies of the shared sub-shapes.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesGetTemporaryUploadLinkResult {
		public string link;
		public string error_summary;
		public FilesGetTemporaryUploadLinkResultError error;
	}
	[System.Serializable]
	public class FilesGetTemporaryUploadLinkResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesGetThumbnailBatchResult {
		/// <summary>
		/// Left at its default when the body is an error instead of a list.
		/// </summary>
		public List<FilesGetThumbnailBatchResultEntry> entries;
		public string error_summary;
		public FilesGetThumbnailBatchResultError error;
	}
	[System.Serializable]
	public class FilesGetThumbnailBatchResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesGetThumbnailBatchResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesGetThumbnailBatchResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesGetThumbnailBatchResultPropertyGroup {
		public string template_id;
		public List<FilesGetThumbnailBatchResultField> fields;
	}
	[System.Serializable]
	public class FilesGetThumbnailBatchResultMetadata {
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesGetThumbnailBatchResultSharingInfo sharing_info;
		public List<FilesGetThumbnailBatchResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesGetThumbnailBatchResultEntry {
		public string tag;
		public FilesGetThumbnailBatchResultMetadata metadata;
		/// <summary>
		/// Thumbnail content is held as a string, not bytes; any decoding is left to the reader.
		/// </summary>
		public string thumbnail;
	}
}
