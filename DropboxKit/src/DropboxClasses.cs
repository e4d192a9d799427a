/*
 * Declares plain serializable data classes that mirror the request bodies and response payloads of
 * file and folder sharing calls: batch file metadata, folder metadata, shared-link metadata, file
 * and folder member listings, shared folder listings and mountable folder listings. None of the
 * classes has methods. Each one holds public snake_case fields, and sub-objects are nested
 * classes. Enumerated values are wrapped in small classes that hold only a tag string. Most result
 * classes carry payload fields next to error_summary and error, so one type stands for either
 * outcome. Listing results return a cursor, and the ContinueResult classes repeat the first-page
 * shape under their own type names.
 */
using System;
using System.Collections.Generic;
using DropboxKit;

namespace DropboxKit{
        
    /// <summary>
    /// Team member details attached to a created shared link. team_info nests the team's own
    /// record, and display_name and member_id stay null on a fresh instance until a response fills
    /// them.
    /// </summary>
    [Serializable]
    public class SharingCreateSharedLinkWithSettingsResultTeamMemberInfo
    {
            public SharingCreateSharedLinkWithSettingsResultTeamInfo team_info;
            public string display_name;
            public string member_id;
        }


        /// <summary>
        /// The error is reduced to its tag string alone, so any extra data that a tagged error
        /// carries has no field to land in.
        /// </summary>
        [Serializable]
        public class SharingCreateSharedLinkWithSettingsResultError
        {
            public string tag;
        }


/// <summary>
/// Request body for a batch file metadata lookup. Both lists start empty rather than null, so a
/// caller can Add to them directly, and an untouched list is still an empty list, not null, when
/// the object is serialized.
/// </summary>
[Serializable]
public class SharingGetFileMetadataBatchParameters
    {
        /// <summary>
        /// Each string names one file. Entries are kept exactly as added, and nothing here checks
        /// for duplicates, nulls or empty strings.
        /// </summary>
        public List<string> files = new List<string>();
        /// <summary>
        /// Stays empty unless the caller adds action names. This class does not validate the names.
        /// </summary>
        public List<string> actions = new List<string>();
    }


/// <summary>
/// Batch response. files has no initializer, so it is null on a fresh instance and stays null if a
/// response leaves it out. Readers must allow for that before iterating.
/// </summary>
[Serializable]
public class SharingGetFileMetadataBatchResult
{
    public List<SharingGetFileMetadataResult> files;
    public string error_summary;
    public SharingGetFileMetadataBatchResultError error;
}


[Serializable]
public class SharingGetFileMetadataBatchResultError
{
    public string tag;
}


/// <summary>
/// Per-file metadata. The same class holds a successful file record and, through error_summary and
/// error, a failure. Nothing in the class marks which side was filled, so test error before
/// trusting id, name or the paths.
/// </summary>
[Serializable]
public class SharingGetFileMetadataResult
{
    public string id;
    public string name;
    public SharingGetFileMetadataResultPolicy policy;
    public string preview_url;
    public SharingGetFileMetadataResultAccessType access_type;
    /// <summary>
    /// A plain list of names. A missing list stays null rather than empty.
    /// </summary>
    public List<string> owner_display_names;
    public SharingGetFileMetadataResultOwnerTeam owner_team;
    public string path_display;
    public string path_lower;
    /// <summary>
    /// Typed List&lt;object&gt;, unlike the List&lt;string&gt; permissions in the folder and member
    /// classes. Its elements come back untyped, and the caller must cast or inspect each one.
    /// </summary>
    public List<object> permissions;
    /// <summary>
    /// Kept as the raw string. No date parsing happens here, so comparing or sorting by it needs a
    /// conversion first.
    /// </summary>
    public string time_invited;
    public string error_summary;
    public SharingGetFileMetadataResultError error;
}


[Serializable]
public class SharingGetFileMetadataResultError
{
    public string tag;
}


/// <summary>
/// Each of the four file policy kinds gets its own single-tag class, even though their shapes
/// match. Editing one leaves the other three and their folder counterparts untouched.
/// </summary>
[Serializable]
public class SharingGetFileMetadataResultAclUpdatePolicy
{
    public string tag;
}


[Serializable]
public class SharingGetFileMetadataResultSharedLinkPolicy
{
    public string tag;
}


[Serializable]
public class SharingGetFileMetadataResultMemberPolicy
{
    public string tag;
}


[Serializable]
public class SharingGetFileMetadataResultResolvedMemberPolicy
{
    public string tag;
}


/// <summary>
/// Groups the four policy tags. A policy that the response leaves out is a null reference here, not
/// a wrapper with an empty tag, so check each field before reading .tag.
/// </summary>
[Serializable]
public class SharingGetFileMetadataResultPolicy
{
    public SharingGetFileMetadataResultAclUpdatePolicy acl_update_policy;
    public SharingGetFileMetadataResultSharedLinkPolicy shared_link_policy;
    public SharingGetFileMetadataResultMemberPolicy member_policy;
    public SharingGetFileMetadataResultResolvedMemberPolicy resolved_member_policy;
}


[Serializable]
public class SharingGetFileMetadataResultAccessType
{
    public string tag;
}


/// <summary>
/// Owner team reference holding only an id and a name. It is null when the response has no owner
/// team.
/// </summary>
[Serializable]
public class SharingGetFileMetadataResultOwnerTeam
{
    public string id;
    public string name;
}


/// <summary>
/// Folder metadata. Its fields match one SharingListFoldersResultEntry, with error_summary and
/// error added, but it is a distinct type, so converting between the two means copying field by
/// field.
/// </summary>
[Serializable]
public class SharingGetFolderMetadataResult
{
    public SharingGetFolderMetadataResultAccessType access_type;
    /// <summary>
    /// Both flags are bools that default to false. A flag absent from the response therefore reads
    /// the same as an explicit false.
    /// </summary>
    public bool is_inside_team_folder;
    public bool is_team_folder;
    public string name;
    public SharingGetFolderMetadataResultPolicy policy;
    public string preview_url;
    public string shared_folder_id;
    public string time_invited;
    public string path_lower;
    /// <summary>
    /// Nests the folder's shared link: the allowed audiences, the current audience, per-action
    /// permissions, a password flag and the URL. It is null when the folder has no link data.
    /// </summary>
    public SharingGetFolderMetadataResultLinkMetadata link_metadata;
    public List<string> permissions;
    public SharingGetFolderMetadataResultAccessInheritance access_inheritance;
    public string error_summary;
    public SharingGetFolderMetadataResultError error;
}


[Serializable]
public class SharingGetFolderMetadataResultAccessType
{
    public string tag;
}


[Serializable]
public class SharingGetFolderMetadataResultAclUpdatePolicy
{
    public string tag;
}


[Serializable]
public class SharingGetFolderMetadataResultSharedLinkPolicy
{
    public string tag;
}


[Serializable]
public class SharingGetFolderMetadataResultMemberPolicy
{
    public string tag;
}


[Serializable]
public class SharingGetFolderMetadataResultResolvedMemberPolicy
{
    public string tag;
}


[Serializable]
public class SharingGetFolderMetadataResultPolicy
{
    public SharingGetFolderMetadataResultAclUpdatePolicy acl_update_policy;
    public SharingGetFolderMetadataResultSharedLinkPolicy shared_link_policy;
    public SharingGetFolderMetadataResultMemberPolicy member_policy;
    public SharingGetFolderMetadataResultResolvedMemberPolicy resolved_member_policy;
}


[Serializable]
public class SharingGetFolderMetadataResultAudienceOption
{
    public string tag;
}


[Serializable]
public class SharingGetFolderMetadataResultCurrentAudience
{
    public string tag;
}


[Serializable]
public class SharingGetFolderMetadataResultAction
{
    public string tag;
}


/// <summary>
/// Pairs one action tag with an allow flag. allow defaults to false, so an entry whose flag is
/// missing reads as not allowed.
/// </summary>
[Serializable]
public class SharingGetFolderMetadataResultLinkPermission
{
    public SharingGetFolderMetadataResultAction action;
    public bool allow;
}


/// <summary>
/// audience_options is a list of tag wrappers, while current_audience is a single wrapper.
/// Comparing the two means comparing their tag strings, because the wrapper classes do not override
/// equality.
/// </summary>
[Serializable]
public class SharingGetFolderMetadataResultLinkMetadata
{
    public List<SharingGetFolderMetadataResultAudienceOption> audience_options;
    public SharingGetFolderMetadataResultCurrentAudience current_audience;
    public List<SharingGetFolderMetadataResultLinkPermission> link_permissions;
    public bool password_protected;
    public string url;
}


[Serializable]
public class SharingGetFolderMetadataResultAccessInheritance
{
    public string tag;
}


[Serializable]
public class SharingGetFolderMetadataResultError
{
    public string tag;
}


/// <summary>
/// Shared link metadata. The top-level tag sits beside file-style fields such as rev and size, so
/// one class stands for every kind of link. Fields that a given response omits keep their defaults:
/// null for references and 0 for size.
/// </summary>
[Serializable]
public class SharingGetSharedLinkMetadataResult
{
    public string tag;
    public string url;
    public string name;
    public SharingGetSharedLinkMetadataResultLinkPermissions link_permissions;
    /// <summary>
    /// Both modification times stay raw strings. Turning them into times is left to the caller.
    /// </summary>
    public string client_modified;
    public string server_modified;
    public string rev;
    /// <summary>
    /// A long with no initializer. An absent size reads as 0 and cannot be told apart from a
    /// zero-length item.
    /// </summary>
    public long size;
    public string id;
    public string path_lower;
    public SharingGetSharedLinkMetadataResultTeamMemberInfo team_member_info;
    public string error_summary;
    public SharingGetSharedLinkMetadataResultError error;
}


[Serializable]
public class SharingGetSharedLinkMetadataResultResolvedVisibility
{
    public string tag;
}


[Serializable]
public class SharingGetSharedLinkMetadataResultRevokeFailureReason
{
    public string tag;
}


/// <summary>
/// can_revoke defaults to false. revoke_failure_reason is a nested tag that stays null when no
/// reason is given.
/// </summary>
[Serializable]
public class SharingGetSharedLinkMetadataResultLinkPermissions
{
    public bool can_revoke;
    public SharingGetSharedLinkMetadataResultResolvedVisibility resolved_visibility;
    public SharingGetSharedLinkMetadataResultRevokeFailureReason revoke_failure_reason;
}


[Serializable]
public class SharingGetSharedLinkMetadataResultTeamInfo
{
    public string id;
    public string name;
}


/// <summary>
/// Same shape as the team member info for created links, but a separate type. Code handling both
/// kinds must copy between them.
/// </summary>
[Serializable]
public class SharingGetSharedLinkMetadataResultTeamMemberInfo
{
    public SharingGetSharedLinkMetadataResultTeamInfo team_info;
    public string display_name;
    public string member_id;
}


[Serializable]
public class SharingGetSharedLinkMetadataResultError
{
    public string tag;
}


/// <summary>
/// Request body for a batch member listing across several files.
/// </summary>
[Serializable]
public class SharingListFileMembersBatchParameters
{
	/// <summary>
	/// An int with no initializer, so it is 0 unless set. As a value type it cannot express "not
	/// given", so a caller who wants a page size must assign one.
	/// </summary>
	public int limit;
    /// <summary>
    /// Starts empty so files can be added without a null check.
    /// </summary>
    public List<string> files = new List<string>();
}


/// <summary>
/// Batch member result. Each element of files is a first-page SharingListFileMembersResult with its
/// own cursor, so each file is paged on its own.
/// </summary>
[Serializable]
public class SharingListFileMembersBatchResult
{
    public List<SharingListFileMembersResult> files;
    public string error_summary;
    public SharingListFileMembersBatchResultError error;
}


[Serializable]
public class SharingListFileMembersBatchResultError
{
    public string tag;
}


/// <summary>
/// A later page of file members. It carries the same users, groups, invitees and cursor as the
/// first page, but through separate Continue types, so code handling both pages must treat them as
/// different classes.
/// </summary>
[Serializable]
public class SharingListFileMembersContinueResult
{
    public List<SharingListFileMembersContinueResultUser> users;
    public List<SharingListFileMembersContinueResultGroup> groups;
    public List<SharingListFileMembersContinueResultInvitee> invitees;
    public string error_summary;
    public SharingListFileMembersContinueResultError error;
    public string cursor;
}


[Serializable]
public class SharingListFileMembersContinueResultAccessType
{
    public string tag;
}


/// <summary>
/// Identity part of a member: account id, same-team flag and team member id. same_team defaults to
/// false when absent.
/// </summary>
[Serializable]
public class SharingListFileMembersContinueResultUser2
{
    public string account_id;
    public bool same_team;
    public string team_member_id;
}


/// <summary>
/// Wraps the identity with its access type tag, a permissions string list, an inheritance flag and
/// the last-seen time.
/// </summary>
[Serializable]
public class SharingListFileMembersContinueResultUser
{
    public SharingListFileMembersContinueResultAccessType access_type;
    public SharingListFileMembersContinueResultUser2 user;
    public List<string> permissions;
    public bool is_inherited;
    /// <summary>
    /// The raw time string. It is null when the response gives none.
    /// </summary>
    public string time_last_seen;
}


[Serializable]
public class SharingListFileMembersContinueResultAccessType2
{
    public string tag;
}


[Serializable]
public class SharingListFileMembersContinueResultGroupManagementType
{
    public string tag;
}


[Serializable]
public class SharingListFileMembersContinueResultGroupType
{
    public string tag;
}


/// <summary>
/// Group descriptor. member_count is an int, so a missing count reads as 0, the same as an empty
/// group. The three bools likewise read false when absent.
/// </summary>
[Serializable]
public class SharingListFileMembersContinueResultGroup2
{
    public string group_name;
    public string group_id;
    public SharingListFileMembersContinueResultGroupManagementType group_management_type;
    public SharingListFileMembersContinueResultGroupType group_type;
    public bool is_member;
    public bool is_owner;
    public bool same_team;
    public int member_count;
}


[Serializable]
public class SharingListFileMembersContinueResultGroup
{
    public SharingListFileMembersContinueResultAccessType2 access_type;
    public SharingListFileMembersContinueResultGroup2 group;
    public List<string> permissions;
    public bool is_inherited;
}


[Serializable]
public class SharingListFileMembersContinueResultAccessType3
{
    public string tag;
}


/// <summary>
/// The invitee is a tag plus an email string. The email is null when the response omits it.
/// </summary>
[Serializable]
public class SharingListFileMembersContinueResultInvitee2
{
    public string tag;
    public string email;
}


[Serializable]
public class SharingListFileMembersContinueResultInvitee
{
    public SharingListFileMembersContinueResultAccessType3 access_type;
    public SharingListFileMembersContinueResultInvitee2 invitee;
    public List<string> permissions;
    public bool is_inherited;
}


[Serializable]
public class SharingListFileMembersContinueResultError
{
    public string tag;
}


/// <summary>
/// First page of file members. Pass cursor to the continue call to fetch the next page.
/// </summary>
[Serializable]
public class SharingListFileMembersResult
{
    public List<SharingListFileMembersResultUser> users;
    public List<SharingListFileMembersResultGroup> groups;
    public List<SharingListFileMembersResultInvitee> invitees;
    public string cursor;
    public string error_summary;
    public SharingListFileMembersResultError error;
}


/// <summary>
/// The first-page member classes from here down match the Continue classes above field for field,
/// including time_last_seen on users. A change to one set has to be repeated in the other to keep
/// the two page types in step.
/// </summary>
[Serializable]
public class SharingListFileMembersResultAccessType
{
    public string tag;
}


[Serializable]
public class SharingListFileMembersResultUser2
{
    public string account_id;
    public bool same_team;
    public string team_member_id;
}


/// <summary>
/// Same fields as the Continue user class, so data read from the first page and from later pages
/// lines up.
/// </summary>
[Serializable]
public class SharingListFileMembersResultUser
{
    public SharingListFileMembersResultAccessType access_type;
    public SharingListFileMembersResultUser2 user;
    public List<string> permissions;
    public bool is_inherited;
    public string time_last_seen;
}


[Serializable]
public class SharingListFileMembersResultAccessType2
{
    public string tag;
}


[Serializable]
public class SharingListFileMembersResultGroupManagementType
{
    public string tag;
}


[Serializable]
public class SharingListFileMembersResultGroupType
{
    public string tag;
}


/// <summary>
/// Group descriptor for the first page. member_count defaults to 0 and the flags default to false
/// when absent.
/// </summary>
[Serializable]
public class SharingListFileMembersResultGroup2
{
    public string group_name;
    public string group_id;
    public SharingListFileMembersResultGroupManagementType group_management_type;
    public SharingListFileMembersResultGroupType group_type;
    public bool is_member;
    public bool is_owner;
    public bool same_team;
    public int member_count;
}


[Serializable]
public class SharingListFileMembersResultGroup
{
    public SharingListFileMembersResultAccessType2 access_type;
    public SharingListFileMembersResultGroup2 group;
    public List<string> permissions;
    public bool is_inherited;
}


[Serializable]
public class SharingListFileMembersResultAccessType3
{
    public string tag;
}


[Serializable]
public class SharingListFileMembersResultInvitee2
{
    public string tag;
    public string email;
}


[Serializable]
public class SharingListFileMembersResultInvitee
{
    public SharingListFileMembersResultAccessType3 access_type;
    public SharingListFileMembersResultInvitee2 invitee;
    public List<string> permissions;
    public bool is_inherited;
}


[Serializable]
public class SharingListFileMembersResultError
{
    public string tag;
}


/// <summary>
/// A later page of folder members. It has the same layout as the first page, and its cursor feeds
/// the following call.
/// </summary>
[Serializable]
public class SharingListFolderMembersContinueResult
{
    public List<SharingListFolderMembersContinueResultUser> users;
    public List<SharingListFolderMembersContinueResultGroup> groups;
    public List<SharingListFolderMembersContinueResultInvitee> invitees;
    public string cursor;
    public string error_summary;
    public SharingListFolderMembersContinueResultError error;
}


[Serializable]
public class SharingListFolderMembersContinueResultError
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersContinueResultAccessType
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersContinueResultUser2
{
    public string account_id;
    public bool same_team;
    public string team_member_id;
}


/// <summary>
/// Unlike the file member user classes, this has no time_last_seen field, so a last-seen value in a
/// folder response has nowhere to land.
/// </summary>
[Serializable]
public class SharingListFolderMembersContinueResultUser
{
    public SharingListFolderMembersContinueResultAccessType access_type;
    public SharingListFolderMembersContinueResultUser2 user;
    public List<string> permissions;
    public bool is_inherited;
}


[Serializable]
public class SharingListFolderMembersContinueResultAccessType2
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersContinueResultGroupManagementType
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersContinueResultGroupType
{
    public string tag;
}


/// <summary>
/// Group descriptor shared in shape with the file listings, but typed separately. member_count
/// reads 0 when absent.
/// </summary>
[Serializable]
public class SharingListFolderMembersContinueResultGroup2
{
    public string group_name;
    public string group_id;
    public SharingListFolderMembersContinueResultGroupManagementType group_management_type;
    public SharingListFolderMembersContinueResultGroupType group_type;
    public bool is_member;
    public bool is_owner;
    public bool same_team;
    public int member_count;
}


[Serializable]
public class SharingListFolderMembersContinueResultGroup
{
    public SharingListFolderMembersContinueResultAccessType2 access_type;
    public SharingListFolderMembersContinueResultGroup2 group;
    public List<string> permissions;
    public bool is_inherited;
}


[Serializable]
public class SharingListFolderMembersContinueResultAccessType3
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersContinueResultInvitee2
{
    public string tag;
    public string email;
}


/// <summary>
/// Invitee entry whose access type, invitee and permissions are each separate fields. Any of them
/// may be null if omitted.
/// </summary>
[Serializable]
public class SharingListFolderMembersContinueResultInvitee
{
    public SharingListFolderMembersContinueResultAccessType3 access_type;
    public SharingListFolderMembersContinueResultInvitee2 invitee;
    public List<string> permissions;
    public bool is_inherited;
}


/// <summary>
/// First page of folder members. Like the file-member first page it carries a cursor, so
/// paging can start from here.
/// </summary>
[Serializable]
public class SharingListFolderMembersResult
{
    public List<SharingListFolderMembersResultUser> users;
    public List<SharingListFolderMembersResultGroup> groups;
    public List<SharingListFolderMembersResultInvitee> invitees;
    public string cursor;
    public string error_summary;
    public SharingListFolderMembersResultError error;
}


[Serializable]
public class SharingListFolderMembersResultError
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersResultAccessType
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersResultUser2
{
    public string account_id;
    public bool same_team;
    public string team_member_id;
}


/// <summary>
/// Like its Continue counterpart, this has no time_last_seen.
/// </summary>
[Serializable]
public class SharingListFolderMembersResultUser
{
    public SharingListFolderMembersResultAccessType access_type;
    public SharingListFolderMembersResultUser2 user;
    public List<string> permissions;
    public bool is_inherited;
}


[Serializable]
public class SharingListFolderMembersResultAccessType2
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersResultGroupManagementType
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersResultGroupType
{
    public string tag;
}


/// <summary>
/// member_count is 0 and the bools are false when the response leaves them out.
/// </summary>
[Serializable]
public class SharingListFolderMembersResultGroup2
{
    public string group_name;
    public string group_id;
    public SharingListFolderMembersResultGroupManagementType group_management_type;
    public SharingListFolderMembersResultGroupType group_type;
    public bool is_member;
    public bool is_owner;
    public bool same_team;
    public int member_count;
}


[Serializable]
public class SharingListFolderMembersResultGroup
{
    public SharingListFolderMembersResultAccessType2 access_type;
    public SharingListFolderMembersResultGroup2 group;
    public List<string> permissions;
    public bool is_inherited;
}


[Serializable]
public class SharingListFolderMembersResultAccessType3
{
    public string tag;
}


[Serializable]
public class SharingListFolderMembersResultInvitee2
{
    public string tag;
    public string email;
}


[Serializable]
public class SharingListFolderMembersResultInvitee
{
    public SharingListFolderMembersResultAccessType3 access_type;
    public SharingListFolderMembersResultInvitee2 invitee;
    public List<string> permissions;
    public bool is_inherited;
}


/// <summary>
/// A later page of shared folders. entries holds the folders and cursor points to the next page.
/// Both are null on a fresh instance.
/// </summary>
[Serializable]
public class SharingListFoldersContinueResult
{
    public List<SharingListFoldersContinueResultEntry> entries;
    public string cursor;
    public string error_summary;
    public SharingListFoldersContinueResultError error;
}


[Serializable]
public class SharingListFoldersContinueResultAccessType
{
    public string tag;
}


[Serializable]
public class SharingListFoldersContinueResultAclUpdatePolicy
{
    public string tag;
}


[Serializable]
public class SharingListFoldersContinueResultSharedLinkPolicy
{
    public string tag;
}


[Serializable]
public class SharingListFoldersContinueResultMemberPolicy
{
    public string tag;
}


[Serializable]
public class SharingListFoldersContinueResultResolvedMemberPolicy
{
    public string tag;
}


/// <summary>
/// The policy grouping repeats the folder metadata layout under Continue-specific types. Each
/// member is null until filled.
/// </summary>
[Serializable]
public class SharingListFoldersContinueResultPolicy
{
    public SharingListFoldersContinueResultAclUpdatePolicy acl_update_policy;
    public SharingListFoldersContinueResultSharedLinkPolicy shared_link_policy;
    public SharingListFoldersContinueResultMemberPolicy member_policy;
    public SharingListFoldersContinueResultResolvedMemberPolicy resolved_member_policy;
}


[Serializable]
public class SharingListFoldersContinueResultAudienceOption
{
    public string tag;
}


[Serializable]
public class SharingListFoldersContinueResultCurrentAudience
{
    public string tag;
}


[Serializable]
public class SharingListFoldersContinueResultAction
{
    public string tag;
}


[Serializable]
public class SharingListFoldersContinueResultLinkPermission
{
    public SharingListFoldersContinueResultAction action;
    public bool allow;
}


/// <summary>
/// Link data for a listed folder. password_protected defaults to false, and url stays null when no
/// link is present.
/// </summary>
[Serializable]
public class SharingListFoldersContinueResultLinkMetadata
{
    public List<SharingListFoldersContinueResultAudienceOption> audience_options;
    public SharingListFoldersContinueResultCurrentAudience current_audience;
    public List<SharingListFoldersContinueResultLinkPermission> link_permissions;
    public bool password_protected;
    public string url;
}


[Serializable]
public class SharingListFoldersContinueResultAccessInheritance
{
    public string tag;
}


/// <summary>
/// Listing entry with the folder metadata fields but no error fields. A problem with a single entry
/// therefore cannot be reported here, only on the enclosing result.
/// </summary>
[Serializable]
public class SharingListFoldersContinueResultEntry
{
    public SharingListFoldersContinueResultAccessType access_type;
    public bool is_inside_team_folder;
    public bool is_team_folder;
    public string name;
    public SharingListFoldersContinueResultPolicy policy;
    public string preview_url;
    public string shared_folder_id;
    public string time_invited;
    public string path_lower;
    public SharingListFoldersContinueResultLinkMetadata link_metadata;
    public List<string> permissions;
    public SharingListFoldersContinueResultAccessInheritance access_inheritance;
}


[Serializable]
public class SharingListFoldersContinueResultError
{
    public string tag;
}


/// <summary>
/// First page of shared folders, with the same shape as the Continue page but its own types.
/// </summary>
[Serializable]
public class SharingListFoldersResult
{
    public List<SharingListFoldersResultEntry> entries;
    public string cursor;
    public string error_summary;
    public SharingListFoldersResultError error;
}


[Serializable]
public class SharingListFoldersResultAccessType
{
    public string tag;
}


[Serializable]
public class SharingListFoldersResultAclUpdatePolicy
{
    public string tag;
}


[Serializable]
public class SharingListFoldersResultSharedLinkPolicy
{
    public string tag;
}


[Serializable]
public class SharingListFoldersResultMemberPolicy
{
    public string tag;
}


[Serializable]
public class SharingListFoldersResultResolvedMemberPolicy
{
    public string tag;
}


[Serializable]
public class SharingListFoldersResultPolicy
{
    public SharingListFoldersResultAclUpdatePolicy acl_update_policy;
    public SharingListFoldersResultSharedLinkPolicy shared_link_policy;
    public SharingListFoldersResultMemberPolicy member_policy;
    public SharingListFoldersResultResolvedMemberPolicy resolved_member_policy;
}


[Serializable]
public class SharingListFoldersResultAudienceOption
{
    public string tag;
}


[Serializable]
public class SharingListFoldersResultCurrentAudience
{
    public string tag;
}


[Serializable]
public class SharingListFoldersResultAction
{
    public string tag;
}


[Serializable]
public class SharingListFoldersResultLinkPermission
{
    public SharingListFoldersResultAction action;
    public bool allow;
}


/// <summary>
/// audience_options and link_permissions stay null rather than empty when absent, so guard them
/// before iterating.
/// </summary>
[Serializable]
public class SharingListFoldersResultLinkMetadata
{
    public List<SharingListFoldersResultAudienceOption> audience_options;
    public SharingListFoldersResultCurrentAudience current_audience;
    public List<SharingListFoldersResultLinkPermission> link_permissions;
    public bool password_protected;
    public string url;
}


[Serializable]
public class SharingListFoldersResultAccessInheritance
{
    public string tag;
}


/// <summary>
/// Each entry's bools default to false, and its nested policy, link and inheritance objects are
/// null when omitted.
/// </summary>
[Serializable]
public class SharingListFoldersResultEntry
{
    public SharingListFoldersResultAccessType access_type;
    public bool is_inside_team_folder;
    public bool is_team_folder;
    public string name;
    public SharingListFoldersResultPolicy policy;
    public string preview_url;
    public string shared_folder_id;
    public string time_invited;
    public string path_lower;
    public SharingListFoldersResultLinkMetadata link_metadata;
    public List<string> permissions;
    public SharingListFoldersResultAccessInheritance access_inheritance;
}


[Serializable]
public class SharingListFoldersResultError
{
    public string tag;
}


/// <summary>
/// A page of mountable folders with the entries, cursor and error layout of the shared folder
/// pages, under its own type names.
/// </summary>
[Serializable]
public class SharingListMountableContinueResult
{
    public List<SharingListMountableContinueResultEntry> entries;
    public string cursor;
    public string error_summary;
    public SharingListMountableContinueResultError error;
}


[Serializable]
public class SharingListMountableContinueResultAccessType
{
    public string tag;
}


[Serializable]
public class SharingListMountableContinueResultAclUpdatePolicy
{
    public string tag;
}


[Serializable]
public class SharingListMountableContinueResultSharedLinkPolicy
{
    public string tag;
}


[Serializable]
public class SharingListMountableContinueResultMemberPolicy
{
    public string tag;
}


[Serializable]
public class SharingListMountableContinueResultResolvedMemberPolicy
{
    public string tag;
}


/// <summary>
/// Four policy tag wrappers for a mountable entry. A missing policy is a null reference.
/// </summary>
[Serializable]
public class SharingListMountableContinueResultPolicy
{
    public SharingListMountableContinueResultAclUpdatePolicy acl_update_policy;
    public SharingListMountableContinueResultSharedLinkPolicy shared_link_policy;
    public SharingListMountableContinueResultMemberPolicy member_policy;
    public SharingListMountableContinueResultResolvedMemberPolicy resolved_member_policy;
}


/// <summary>
/// A single-tag audience option used in mountable folder link data.
/// </summary>
[Serializable]
public class SharingListMountableContinueResultAudienceOption
{
    public string tag;
}

}
