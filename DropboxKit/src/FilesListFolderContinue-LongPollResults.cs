/*
 * Response shapes for continuing a folder listing, getting the latest cursor and long-polling for
 * changes. The continue result repeats the folder-listing shape of entries, cursor and has_more,
 * with its own copies of every nested class. If the JSON changes, the two must be kept in step by
 * hand. The long-poll result reports only a changes flag and uses the error class declared in the
 * folder-listing file.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace DropboxKit
{
	[System.Serializable]
	public class FilesListFolderContinueResult {
		public List<FilesListFolderContinueResultEntry> entries;
		public string cursor;
		public bool has_more;
		public string error_summary;
		public FilesListFolderContinueResultError error;
	}
	[System.Serializable]
	public class FilesListFolderContinueResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesListFolderContinueResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
		public bool traverse_only;
		public bool no_access;
	}
	[System.Serializable]
	public class FilesListFolderContinueResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesListFolderContinueResultPropertyGroup {
		public string template_id;
		public List<FilesListFolderContinueResultField> fields;
	}
	[System.Serializable]
	public class FilesListFolderContinueResultEntry {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesListFolderContinueResultSharingInfo sharing_info;
		public List<FilesListFolderContinueResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesListFolderGetLatestCursorResult {
		/// <summary>
		/// Only a cursor comes back here, with no entries.
		/// </summary>
		public string cursor;
		public string error_summary;
		public FilesListFolderGetLatestCursorResultError error;
	}
	[System.Serializable]
	public class FilesListFolderGetLatestCursorResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesListFolderLongPollResult {
		/// <summary>
		/// A plain bool, so a missing key reads as false, the same as no changes.
		/// </summary>
		public bool changes;
		public string error_summary;
		public FilesListFolderLongPollResultError error;
	}
}
