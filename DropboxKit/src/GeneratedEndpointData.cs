/*
 * Holds the data shapes that endpoint responses are read into: one result class per endpoint, plus
 * small nested classes for that result's sub-objects. Every class is marked serializable and has
 * only public fields and no methods, so any serializer that matches by name fills them through
 * their snake_case field names. Most result classes hold both success fields and an
 * error_summary/error pair, so one type can take either a success body or a failure body. Nested
 * shapes are declared again for each endpoint under their own prefix, so classes with identical
 * fields are still separate types that cannot be swapped for one another.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

//This file is used to hold all generated class objects for each endpoint
namespace DropboxKit {
	/// <summary>
	/// Property group on an upload result: template_id identifies the group, and fields lists
	/// entries typed as FilesUploadResultField rather than any of the field classes declared
	/// further down.
	/// </summary>
	[System.Serializable]
	public class FilesUploadResultPropertyGroup {
		/// <summary>
		/// Fields stay public and spelled exactly as the response keys, because a serializer that
		/// matches by name fills a field only when its name equals the key. A renamed field would
		/// keep its default value.
		/// </summary>
		public string template_id;
	public List <FilesUploadResultField> fields;
	}
	/// <summary>
	/// The append result has no success fields, only the error pair. A successful append therefore
	/// carries no data in this type beyond what the error members hold.
	/// </summary>
	[System.Serializable]
	public class FilesUploadSessionAppendv2Result {
		public string error_summary;
	/// <summary>
	/// The error is a nested object rather than a string, so a failure kind is read through
	/// error.tag, while error_summary keeps the raw text on its own.
	/// </summary>
	public FilesUploadSessionAppendv2ResultError error;
	}
	[System.Serializable]
	public class FilesUploadSessionAppendv2ResultError {
		public string tag;
	}
	/// <summary>
	/// The batch check result has a tag, a list of per-item entries and the error pair. Unlike
	/// FilesUploadSessionFinishBatchResult, it has no async_job_id field.
	/// </summary>
	[System.Serializable]
	public class FilesUploadSessionFinishBatchCheckResult {
		public string tag;
	public List <FilesUploadSessionFinishBatchCheckResultEntry> entries;
		public string error_summary;
	public FilesUploadSessionFinishBatchCheckResultError error;
	}
	/// <summary>
	/// This three-field sharing shape (read_only, parent folder id, modified_by) is declared again
	/// for the batch, batch-check and finish results. A value of one class cannot be assigned to
	/// another without copying each field.
	/// </summary>
	[System.Serializable]
	public class FilesUploadSessionFinishBatchCheckResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchCheckResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchCheckResultPropertyGroup {
		public string template_id;
	public List <FilesUploadSessionFinishBatchCheckResultField> fields;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchCheckResultEntry {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		/// <summary>
		/// The byte count is held in a long, so it is read within long's range.
		/// </summary>
		public long size;
		/// <summary>
		/// Two path forms are stored side by side. Neither is derived from the other in this class.
		/// </summary>
		public string path_lower;
		public string path_display;
		public FilesUploadSessionFinishBatchCheckResultSharingInfo sharing_info;
	public List <FilesUploadSessionFinishBatchCheckResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchCheckResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchResult {
		public string tag;
	public List <FilesUploadSessionFinishBatchResultEntry> entries;
		public string async_job_id;
		public string error_summary;
	public FilesUploadSessionFinishBatchResultError error;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchResultPropertyGroup {
		public string template_id;
	public List <FilesUploadSessionFinishBatchResultField> fields;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishBatchResultEntry {
		public string tag;
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		/// <summary>
		/// A long is needed for sizes such as 3,000,000,000 bytes, which is beyond int's maximum of
		/// 2,147,483,647.
		/// </summary>
		public long size;
		public string path_lower;
		public string path_display;
		public FilesUploadSessionFinishBatchResultSharingInfo sharing_info;
	public List <FilesUploadSessionFinishBatchResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishResult {
		public string name;
		public string id;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string path_lower;
		public string path_display;
		public FilesUploadSessionFinishResultSharingInfo sharing_info;
	public List <FilesUploadSessionFinishResultPropertyGroup> property_groups;
		public bool has_explicit_shared_members;
		public string content_hash;
		public string error_summary;
	public FilesUploadSessionFinishResultError error;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishResultSharingInfo {
		public bool read_only;
		public string parent_shared_folder_id;
		public string modified_by;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishResultPropertyGroup {
		public string template_id;
	public List <FilesUploadSessionFinishResultField> fields;
	}
	[System.Serializable]
	public class FilesUploadSessionFinishResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilesUploadSessionStartResult {
		public string session_id;
		public string error_summary;
	public FilesUploadSessionStartResultError error;
	}
	[System.Serializable]
	public class FilesUploadSessionStartResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilePropAddResult {
		public string path;
	public List <FilePropAddPropertyGroup> property_groups;
		public string error_summary;
	public FilePropAddResultError error;
	}
	[System.Serializable]
	public class FilePropAddResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilePropAddField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilePropAddPropertyGroup {
		public string template_id;
	public List <FilePropAddField> fields;
	}
	[System.Serializable]
	public class FilePropOverwriteResult {
		public string path;
	public List <FilePropOverwritePropertyGroup> property_groups;
		public string error_summary;
	public FilePropOverwriteResultError error;
	}
	[System.Serializable]
	public class FilePropOverwriteResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilePropOverwriteField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilePropOverwritePropertyGroup {
		public string template_id;
	public List <FilePropOverwriteField> fields;
	}
	[System.Serializable]
	public class FilePropRemoveResult {
		public string error_summary;
	public FilePropRemoveResultError error;
	}
	[System.Serializable]
	public class FilePropRemoveResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilePropSearchContinueResult {
	public List <FilePropSearchContinueResultMatch> matches;
		public string error_summary;
	public FilePropSearchContinueResultError error;
	}
	[System.Serializable]
	public class FilePropSearchContinueResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilePropSearchContinueResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilePropSearchContinueResultPropertyGroup {
		public string template_id;
	public List <FilePropSearchContinueResultField> fields;
	}
	[System.Serializable]
	public class FilePropSearchContinueResultMatch {
		public string id;
		public string path;
		public bool is_deleted;
	public List <FilePropSearchContinueResultPropertyGroup> property_groups;
	}
	[System.Serializable]
	public class FilePropSearchResult {
	public List <FilePropSearchResultMatch> matches;
		public string error_summary;
	public FilePropSearchResultError error;
	}
	[System.Serializable]
	public class FilePropSearchResultError {
		public string tag;
	}
	[System.Serializable]
	public class FilePropSearchResultField {
		public string name;
		public string value;
	}
	[System.Serializable]
	public class FilePropSearchResultPropertyGroup {
		public string template_id;
	public List <FilePropSearchResultField> fields;
	}
	[System.Serializable]
	public class FilePropSearchResultMatch {
		public string id;
		public string path;
		public bool is_deleted;
	public List <FilePropSearchResultPropertyGroup> property_groups;
	}
	[System.Serializable]
	public class FilePropUpdateResult {
		public string error_summary;
	public FilePropUpdateResultError error;
	}
	[System.Serializable]
	public class FilePropUpdateResultError {
		public string tag;
	}
	[System.Serializable]
	public class FileTempAddForUserResult {
		public string template_id;
		public string error_summary;
	public FileTempAddForUserResultError error;
	}
	[System.Serializable]
	public class FileTempAddForUserResultError {
		public string tag;
	}
	[System.Serializable]
	public class FileTempGetForUserResult {
		public string name;
		public string description;
	public List <FileTempGetForUserResultField> fields;
		public string error_summary;
	public FileTempGetForUserResultError error;
	}
	[System.Serializable]
	public class FileTempGetForUserResultError {
		public string tag;
	}
	[System.Serializable]
	public class FileTempGetForUserResultField {
		public string name;
		public string description;
	public FileTempGetForUserResultType type;
	}
	[System.Serializable]
	public class FileTempGetForUserResultType {
		public string tag;
	}
	[System.Serializable]
	public class FileTempListForUserResult {
	public List <string> template_ids;
		public string error_summary;
	public FileTempListForUserResultError error;
	}
	[System.Serializable]
	public class FileTempListForUserResultError {
		public string tag;
	}
	[System.Serializable]
	public class FileTempRemoveForUserResult {
		public string error_summary;
	public FileTempRemoveForUserResultError error;
	}
	[System.Serializable]
	public class FileTempRemoveForUserResultError {
		public string tag;
	}
	[System.Serializable]
	public class FileTempUpdateForUserResult {
		public string template_id;
		public string error_summary;
	public FileTempUpdateForUserResultError error;
	}
	[System.Serializable]
	public class FileTempUpdateForUserResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsArchiveResult {
		public string error_summary;
	public DocsArchiveResultError error;
	}
	[System.Serializable]
	public class DocsArchiveResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsCreateResult {
		public string doc_id;
		public int revision;
		public string title;
		public string error_summary;
	public DocsCreateResultError error;
	}
	[System.Serializable]
	public class DocsCreateResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsDownloadResult {
		public string owner;
		public string title;
		public int revision;
		public string mime_type;
		public string error_summary;
	public DocsDownloadResultError error;
	}
	[System.Serializable]
	public class DocsDownloadResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsFolderUsersListContinueResult {
	public List <DocsFolderUsersListContinueResultInvitee> invitees;
	public List <DocsFolderUsersListContinueResultUser> users;
	public DocsFolderUsersListContinueResultCursor cursor;
		/// <summary>
		/// has_more and cursor appear together in every paged result here. The cursor object, not a
		/// bare string, is what carries the paging value.
		/// </summary>
		public bool has_more;
		public string error_summary;
	public DocsFolderUsersListContinueResultError error;
	}
	[System.Serializable]
	public class DocsFolderUsersListContinueResultInvitee {
		public string tag;
		public string email;
	}
	[System.Serializable]
	public class DocsFolderUsersListContinueResultUser {
		public string account_id;
		public bool same_team;
		public string team_member_id;
	}
	[System.Serializable]
	public class DocsFolderUsersListContinueResultCursor {
		public string value;
		public string expiration;
	}
	[System.Serializable]
	public class DocsFolderUsersListContinueResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsFolderUsersListResult {
	public List <DocsFolderUsersListResultInvitee> invitees;
	public List <DocsFolderUsersListResultUser> users;
	public DocsFolderUsersListResultCursor cursor;
		public bool has_more;
		public string error_summary;
	public DocsFolderUsersListResultError error;
	}
	[System.Serializable]
	public class DocsFolderUsersListResultInvitee {
		public string tag;
		public string email;
	}
	[System.Serializable]
	public class DocsFolderUsersListResultUser {
		public string account_id;
		public bool same_team;
		public string team_member_id;
	}
	[System.Serializable]
	public class DocsFolderUsersListResultCursor {
		public string value;
		public string expiration;
	}
	[System.Serializable]
	public class DocsFolderUsersListResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsGetFolderInfoResult {
	public DocsGetFolderInfoResultFolderSharingPolicyType folder_sharing_policy_type;
	public List <DocsGetFolderInfoResultFolder> folders;
		public string error_summary;
	public DocsGetFolderInfoResultError error;
	}
	[System.Serializable]
	public class DocsGetFolderInfoResultFolderSharingPolicyType {
		public string tag;
	}
	[System.Serializable]
	public class DocsGetFolderInfoResultFolder {
		public string id;
		public string name;
	}
	[System.Serializable]
	public class DocsGetFolderInfoResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsListContinueResult {
	public List <string> doc_ids;
	public DocsListContinueResultCursor cursor;
		public bool has_more;
		public string error_summary;
	public DocsListContinueResultError error;
	}
	[System.Serializable]
	public class DocsListContinueResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsListContinueResultCursor {
		public string value;
		public string expiration;
	}
	[System.Serializable]
	public class DocsListResult {
	public List <string> doc_ids;
	public DocsListResultCursor cursor;
		public bool has_more;
		public string error_summary;
	public DocsListResultError error;
	}
	[System.Serializable]
	public class DocsListResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsListResultCursor {
		public string value;
		public string expiration;
	}
	[System.Serializable]
	public class DocsPermanentlyDeleteResult {
		public string error_summary;
	public DocsPermanentlyDeleteResultError error;
	}
	[System.Serializable]
	public class DocsPermanentlyDeleteResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsSharingPolicyGetResult {
	public DocsSharingPolicyGetResultPublicSharingPolicy public_sharing_policy;
	public DocsSharingPolicyGetResultTeamSharingPolicy team_sharing_policy;
		public string error_summary;
	public DocsSharingPolicyGetResultError error;
	}
	[System.Serializable]
	public class DocsSharingPolicyGetResultPublicSharingPolicy {
		public string tag;
	}
	[System.Serializable]
	public class DocsSharingPolicyGetResultTeamSharingPolicy {
		public string tag;
	}
	[System.Serializable]
	public class DocsSharingPolicyGetResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsSharingPolicySetResult {
		/// <summary>
		/// The set result holds the same two policy names as plain strings inside sharing_policy.
		/// Reading a policy is public_sharing_policy.tag after a get but
		/// sharing_policy.public_sharing_policy after a set.
		/// </summary>
		public string doc_id;
	public DocsSharingPolicySetResultSharingPolicy sharing_policy;
		public string error_summary;
	public DocsSharingPolicySetResultError error;
	}
	[System.Serializable]
	public class DocsSharingPolicySetResultSharingPolicy {
		public string public_sharing_policy;
		public string team_sharing_policy;
	}
	[System.Serializable]
	public class DocsSharingPolicySetResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsUpdateResult {
		public string doc_id;
		public int revision;
		public string title;
		public string error_summary;
	public DocsUpdateResultError error;
	}
	[System.Serializable]
	public class DocsUpdateResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsUserListContinueResult {
	public List <DocsUserListContinueResultInvitee> invitees;
	public List <DocsUserListContinueResultUser> users;
	public DocsUserListContinueResultDocOwner doc_owner;
	public DocsUserListContinueResultCursor cursor;
		public bool has_more;
		public string error_summary;
	public DocsUserListContinueResultError error;
	}
	/// <summary>
	/// The 2 suffix marks the inner person record, separate from the outer Invitee wrapper that
	/// holds it with its permission level.
	/// </summary>
	[System.Serializable]
	public class DocsUserListContinueResultInvitee2 {
		public string tag;
		public string email;
	}
	[System.Serializable]
	public class DocsUserListContinueResultPermissionLevel {
		public string tag;
	}
	[System.Serializable]
	public class DocsUserListContinueResultInvitee {
	public DocsUserListContinueResultInvitee2 invitee;
	public DocsUserListContinueResultPermissionLevel permission_level;
	}
	[System.Serializable]
	public class DocsUserListContinueResultUser2 {
		public string account_id;
		public bool same_team;
		public string team_member_id;
	}
	[System.Serializable]
	public class DocsUserListContinueResultPermissionLevel2 {
		public string tag;
	}
	[System.Serializable]
	public class DocsUserListContinueResultUser {
	public DocsUserListContinueResultUser2 user;
	public DocsUserListContinueResultPermissionLevel2 permission_level;
	}
	[System.Serializable]
	public class DocsUserListContinueResultDocOwner {
		public string account_id;
		public bool same_team;
		public string team_member_id;
	}
	[System.Serializable]
	public class DocsUserListContinueResultCursor {
		public string value;
		public string expiration;
	}
	[System.Serializable]
	public class DocsUserListContinueResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsUserListResult {
	public List <DocsUserListResultInvitee> invitees;
	public List <DocsUserListResultUser> users;
	public DocsUserListResultDocOwner doc_owner;
	public DocsUserListResultCursor cursor;
		public bool has_more;
		public string error_summary;
	public DocsUserListResultError error;
	}
	[System.Serializable]
	public class DocsUserListResultInvitee2 {
		public string tag;
		public string email;
	}
	[System.Serializable]
	public class DocsUserListResultPermissionLevel {
		public string tag;
	}
	[System.Serializable]
	public class DocsUserListResultInvitee {
	public DocsUserListResultInvitee2 invitee;
	public DocsUserListResultPermissionLevel permission_level;
	}
	[System.Serializable]
	public class DocsUserListResultUser2 {
		public string account_id;
		public bool same_team;
		public string team_member_id;
	}
	[System.Serializable]
	public class DocsUserListResultPermissionLevel2 {
		public string tag;
	}
	[System.Serializable]
	public class DocsUserListResultUser {
	public DocsUserListResultUser2 user;
	public DocsUserListResultPermissionLevel2 permission_level;
	}
	[System.Serializable]
	public class DocsUserListResultDocOwner {
		public string account_id;
		public bool same_team;
		public string team_member_id;
	}
	[System.Serializable]
	public class DocsUserListResultCursor {
		public string value;
		public string expiration;
	}
	[System.Serializable]
	public class DocsUserListResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsUsersAddResult {
		public string error_summary;
	public DocsUsersAddResultError error;
	}
	[System.Serializable]
	public class DocsUsersAddResultError {
		public string tag;
	}
	[System.Serializable]
	public class DocsUsersRemoveResult {
		public string error_summary;
	public DocsUsersRemoveResultError error;
	}
	[System.Serializable]
	public class DocsUsersRemoveResultError {
		public string tag;
	}
	[System.Serializable]
	public class SharingAddFileMemberResult {
		public string error_summary;
	public SharingAddFileMemberResultError error;
	}
	[System.Serializable]
	public class SharingAddFileMemberResultError {
		public string tag;
	}
	[System.Serializable]
	public class SharingAddFolderMemberResult {
		public string error_summary;
	public SharingAddFolderMemberResultError error;
	}
	[System.Serializable]
	public class SharingAddFolderMemberResultError {
		public string tag;
	/// <summary>
	/// bad_member adds a second tagged object with an id string, so a caller can read which member
	/// was rejected as well as the failure kind.
	/// </summary>
	public SharingAddFolderMemberResultBadMember bad_member;
	}
	[System.Serializable]
	public class SharingAddFolderMemberResultBadMember {
		public string tag;
		public string invalid_dropbox_id;
	}
	[System.Serializable]
	public class SharingCheckJobStatusResult {
		public string async_job_id;
		public string tag;
		public string error_summary;
	public SharingCheckJobStatusResultError error;
	}
	[System.Serializable]
	public class SharingCheckJobStatusResultError {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckRemoveMemberJobStatusStatus {
		public string tag;
		public string error_summary;
	public SharingCheckRemoveMemberJobStatusStatusError error;
	}
	[System.Serializable]
	public class SharingCheckRemoveMemberJobStatusStatusError {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResult {
		public string tag;
	public SharingCheckShareJobStatusResultAccessType access_type;
		public bool is_inside_team_folder;
		public bool is_team_folder;
		public string name;
	public SharingCheckShareJobStatusResultPolicy policy;
		public string preview_url;
		public string shared_folder_id;
		public string time_invited;
		public string path_lower;
	public SharingCheckShareJobStatusResultLinkMetadata link_metadata;
	public List <object> permissions;
	public SharingCheckShareJobStatusResultAccessInheritance access_inheritance;
		public string error_summary;
	public SharingCheckShareJobStatusResultError error;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultAccessType {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultAclUpdatePolicy {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultSharedLinkPolicy {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultMemberPolicy {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultResolvedMemberPolicy {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultPolicy {
	public SharingCheckShareJobStatusResultAclUpdatePolicy acl_update_policy;
	public SharingCheckShareJobStatusResultSharedLinkPolicy shared_link_policy;
	public SharingCheckShareJobStatusResultMemberPolicy member_policy;
	public SharingCheckShareJobStatusResultResolvedMemberPolicy resolved_member_policy;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultAudienceOption {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultCurrentAudience {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultAction {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultLinkPermission {
	public SharingCheckShareJobStatusResultAction action;
		public bool allow;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultLinkMetadata {
	public List <SharingCheckShareJobStatusResultAudienceOption> audience_options;
	public SharingCheckShareJobStatusResultCurrentAudience current_audience;
	public List <SharingCheckShareJobStatusResultLinkPermission> link_permissions;
		public bool password_protected;
		public string url;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultAccessInheritance {
		public string tag;
	}
	[System.Serializable]
	public class SharingCheckShareJobStatusResultError {
		public string tag;
	}
	[System.Serializable]
	public class SharingCreateSharedLinkWithSettingsResult {
		public string tag;
		public string url;
		public string name;
	public SharingCreateSharedLinkWithSettingsResultLinkPermissions link_permissions;
		public string client_modified;
		public string server_modified;
		public string rev;
		public long size;
		public string id;
		public string path_lower;
	public SharingCreateSharedLinkWithSettingsResultTeamMemberInfo team_member_info;
		public string error_summary;
	public SharingCreateSharedLinkWithSettingsResultError error;
	}
	[System.Serializable]
	public class SharingCreateSharedLinkWithSettingsResultResolvedVisibility {
		public string tag;
	}
	[System.Serializable]
	public class SharingCreateSharedLinkWithSettingsResultRevokeFailureReason {
		public string tag;
	}
	[System.Serializable]
	public class SharingCreateSharedLinkWithSettingsResultLinkPermissions {
		public bool can_revoke;
	public SharingCreateSharedLinkWithSettingsResultResolvedVisibility resolved_visibility;
	public SharingCreateSharedLinkWithSettingsResultRevokeFailureReason revoke_failure_reason;
	}
	[System.Serializable]
	public class SharingCreateSharedLinkWithSettingsResultTeamInfo {
		public string id;
		public string name;
	}

}
