/*
 * Serializable classes mirror the JSON bodies of account, space-usage and folder-policy calls, so
 * a serializer that matches public fields to keys by name, such as Unity's JsonUtility, can fill
 * them or build a request from GetAccountBatchParameters. Field names are snake_case to equal the
 * JSON keys, so renaming a field breaks its mapping. Nested classes follow the nesting of the JSON
 * objects. The top-level result classes carry error_summary and error beside their success fields,
 * so one type reads either outcome. The types share no state and need no call order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace DropboxKit {
	[System.Serializable]
	public class SharingUpdateFolderPolicyResultCurrentAudience {
		/// <summary>
		/// Holds the variant name of a tagged value; the other single-field tag classes below share
		/// this shape.
		/// </summary>
		public string tag;
	}

	[System.Serializable]
	public class SharingUpdateFolderPolicyResultAction {
		public string tag;
	}

	[System.Serializable]
	public class SharingUpdateFolderPolicyResultLinkPermission {
		public SharingUpdateFolderPolicyResultAction action;
		public bool allow;
	}

	[System.Serializable]
	public class SharingUpdateFolderPolicyResultLinkMetadata {
		/// <summary>
		/// Lists the audiences offered, while current_audience holds the one in effect.
		/// </summary>
		public List<SharingUpdateFolderPolicyResultAudienceOption> audience_options;
		public SharingUpdateFolderPolicyResultCurrentAudience current_audience;
		public List<SharingUpdateFolderPolicyResultLinkPermission> link_permissions;
		public bool password_protected;
		public string url;
	}

	[System.Serializable]
	public class SharingUpdateFolderPolicyResultAccessInheritance {
		public string tag;
	}

	[System.Serializable]
	public class SharingUpdateFolderPolicyResultError {
		public string tag;
	}

	[System.Serializable]
	public class GetAccountBatchParameters {
		/// <summary>
		/// Starts as an empty list so callers can Add ids without a null check; an untouched
		/// instance serializes as an empty array.
		/// </summary>
		public List<string> account_ids = new List<string>();
	}

	[System.Serializable]
	public class GetAccountBatchResult {
		public List<GetAccountResult> accounts;
		public string error_summary;
		public GetAccountBatchResultError error;
	}

	[System.Serializable]
	public class GetAccountBatchResultError {
		public string tag;
		/// <summary>
		/// Sits beside tag so the error can also carry the id that was not found.
		/// </summary>
		public string no_account;
	}

	[System.Serializable]
	public class GetAccountResult {
		public string account_id;
		/// <summary>
		/// Has the same fields as GetCurrentAccountResultName but is a separate type, so the two
		/// are not interchangeable.
		/// </summary>
		public GetAccountResultName name;
		public string email;
		public bool email_verified;
		public bool disabled;
		public bool is_teammate;
		public string profile_photo_url;
		public string team_member_id;
		public string error_summary;
		public GetAccountResultError error;
	}

	[System.Serializable]
	public class GetAccountResultName {
		public string given_name;
		public string surname;
		public string familiar_name;
		public string display_name;
		public string abbreviated_name;
	}

	[System.Serializable]
	public class GetAccountResultError {
		public string tag;
	}

	[System.Serializable]
	public class GetCurrentAccountResult {
		public string account_id;
		public GetCurrentAccountResultName name;
		public string email;
		public bool email_verified;
		public bool disabled;
		public string locale;
		public string referral_link;
		public bool is_paired;
		public GetCurrentAccountResultAccountType account_type;
		/// <summary>
		/// Groups the root and home namespace ids with the tag that names the root kind.
		/// </summary>
		public GetCurrentAccountResultRootInfo root_info;
		public string country;
		public GetCurrentAccountResultTeam team;
		public string team_member_id;
		public string profile_photo_url;
		public string error_summary;
		public GetCurrentAccountResultError error;
	}

	[System.Serializable]
	public class GetCurrentAccountResultName {
		public string given_name;
		public string surname;
		public string familiar_name;
		public string display_name;
		public string abbreviated_name;
	}

	[System.Serializable]
	public class GetCurrentAccountResultAccountType {
		public string tag;
	}
	[System.Serializable]
	public class GetCurrentAccountResultRootInfo {
		public string tag;
		public string root_namespace_id;
		public string home_namespace_id;
	}
	[System.Serializable]
	public class GetCurrentAccountResultSharedFolderMemberPolicy {
		public string tag;
	}

	[System.Serializable]
	public class GetCurrentAccountResultSharedFolderJoinPolicy {
		public string tag;
	}

	[System.Serializable]
	public class GetCurrentAccountResultSharedLinkCreatePolicy {
		public string tag;
	}

	[System.Serializable]
	public class GetCurrentAccountResultSharingPolicies {
		public GetCurrentAccountResultSharedFolderMemberPolicy shared_folder_member_policy;
		public GetCurrentAccountResultSharedFolderJoinPolicy shared_folder_join_policy;
		public GetCurrentAccountResultSharedLinkCreatePolicy shared_link_create_policy;
	}

	[System.Serializable]
	public class GetCurrentAccountResultOfficeAddinPolicy {
		public string tag;
	}

	[System.Serializable]
	public class GetCurrentAccountResultTeam {
		public string id;
		public string name;
		public GetCurrentAccountResultSharingPolicies sharing_policies;
		public GetCurrentAccountResultOfficeAddinPolicy office_addin_policy;
	}

	[System.Serializable]
	public class GetCurrentAccountResultError {
		public string tag;
	}

	[System.Serializable]
	public class GetSpaceUsageResult {
		/// <summary>
		/// Is a long because storage amounts can pass int.MaxValue (2,147,483,647); a value such as
		/// 3,221,225,472 would overflow an int.
		/// </summary>
		public long used;
		public GetSpaceUsageResultAllocation allocation;
		public string error_summary;
		public GetSpaceUsageResultError error;
	}

	[System.Serializable]
	public class GetSpaceUsageResultAllocation {
		public string tag;
		/// <summary>
		/// Is also a long for the same range reason; compare it with used to get the remaining
		/// space, e.g. 3,221,225,472 − 1,000,000,000 = 2,221,225,472.
		/// </summary>
		public long allocated;
	}

	[System.Serializable]
	public class GetSpaceUsageResultError {
		public string tag;
	}
}
