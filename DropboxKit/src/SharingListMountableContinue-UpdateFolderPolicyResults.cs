namespace DropboxKit
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    #region Results

    /// <summary>
    /// <para>The current audience of the link. </para>
    /// </summary>
    [Serializable]
    public class SharingListMountableContinueResultCurrentAudience
    {
        /// <summary>
        /// The tag holds the name of the union variant the service sent, kept as a raw string so a
        /// variant not known here still reads in without failing.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The action associated with the link permission. </para>
    /// </summary>
    [Serializable]
    public class SharingListMountableContinueResultAction
    {
        /// <summary>
        /// The tag names the action variant as a string; compare it against the service's variant
        /// names rather than against an enum.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Pairs one link action with whether the current user may take it; the same action can appear
    /// in several of these across replies.
    /// </summary>
    [Serializable]
    public class SharingListMountableContinueResultLinkPermission
    {
        /// <summary>
        /// Action of this permission entry; read it together with allow, since the action alone
        /// says nothing about whether it is granted.
        /// </summary>
        public SharingListMountableContinueResultAction action;

        /// <summary>
        /// A bool field is never null, so a reply that leaves this key out reads as false, the same
        /// as an explicit denial.
        /// </summary>
        public bool allow;
    }

    /// <summary>
    /// Link details attached to a mountable folder entry. Every list field here is null when its
    /// key is absent, so check before iterating.
    /// </summary>
    [Serializable]
    public class SharingListMountableContinueResultLinkMetadata
    {
        /// <summary>
        /// <para>The array of available audience options.</para>
        /// </summary>
        public List<SharingListMountableContinueResultAudienceOption> audience_options;

        /// <summary>
        /// <para>The current audience of the link.</para>
        /// </summary>
        public SharingListMountableContinueResultCurrentAudience current_audience;

        /// <summary>
        /// <para>The array of link permissions.</para>
        /// </summary>
        public List<SharingListMountableContinueResultLinkPermission> link_permissions;

        /// <summary>
        /// <para>Whether the link is protected by a password.</para>
        /// </summary>
        public bool password_protected;

        /// <summary>
        /// The shared link URL for the folder; it may be null when the folder has no link.
        /// </summary>
        public string url;
    }

    /// <summary>
    /// Wrapper for the inheritance variant; the tag is the only content, so a null wrapper and an
    /// empty tag both mean no value was sent.
    /// </summary>
    [Serializable]
    public class SharingListMountableContinueResultAccessInheritance
    {
        public string tag;
    }

    /// <summary>
    /// <para>Metadata of a shared folder. </para>
    /// </summary>
    [Serializable]
    public class SharingListMountableContinueResultEntry
    {
        /// <summary>
        /// <para>Who can access a shared folder and associated permissions.</para>
        /// </summary>
        public SharingListMountableContinueResultAccessType access_type;

        /// <summary>
        /// <para>True if the shared folder is inside a team folder. This may be
        /// |None| if the information is not known.</para>
        /// </summary>
        public bool is_inside_team_folder;

        /// <summary>
        /// <para>Whether this shared folder is a team folder.</para>
        /// </summary>
        public bool is_team_folder;

        /// <summary>
        /// <para>The name of the this shared folder.</para>
        /// </summary>
        public string name;

        /// <summary>
        /// <para>Policies governing this shared folder.</para>
        /// </summary>
        public SharingListMountableContinueResultPolicy policy;

        /// <summary>
        /// <para>URL for displaying a web preview of the shared folder.</para>
        /// </summary>
        public string preview_url;

        /// <summary>
        /// <para>The ID of the shared folder.</para>
        /// </summary>
        public string shared_folder_id;

        /// <summary>
        /// <para>Timestamp indicating when the current user was invited to this shared
        /// folder.</para>
        /// </summary>
        public string time_invited;

        /// <summary>
        /// <para>The lower-cased full path of this shared folder.</para>
        /// </summary>
        public string path_lower;

        /// <summary>
        /// Null when the folder has no shared link data; the nested lists may also be null even
        /// when this object is present.
        /// </summary>
        public SharingListMountableContinueResultLinkMetadata link_metadata;

        /// <summary>
        /// <para>Actions the current user may perform on the folder and its
        /// contents.</para>
        /// </summary>
        public List<object> permissions;

        /// <summary>
        /// <para>Whether the folder inherits its members from its parent.</para>
        /// </summary>
        public SharingListMountableContinueResultAccessInheritance access_inheritance;
    }

    /// <summary>
    /// <para>Error occurred while performing a call in
    /// {@link
    /// ListMountableContinue}. </para>
    /// </summary>
    [Serializable]
    public class SharingListMountableContinueResultError
    {
        /// <summary>
        /// Tag-only error for the continue call. Unlike most result types in this file, the
        /// continue entries here carry no error_summary beside it.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Representation of a set of mountable shared folders.</para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResult
    {
        /// <summary>
        /// <para>List of mountable folders.</para>
        /// </summary>
        public List<SharingListMountableFoldersResultEntry> entries;

        /// <summary>
        /// <para>Opaque pagination tag. Pass the value of this field to a subsequent
        /// paginated Dropbox API request to fetch the next page of results.</para>
        /// </summary>
        public string cursor;

        /// <summary>
        /// <para>On an API failure, the report error for this
        /// operation.</para><para>This field will be |null| on a successful
        /// operation.</para>
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged error for this call. On success it stays null or holds an empty tag, so treat
        /// error_summary as the first signal of failure.
        /// </summary>
        public SharingListMountableFoldersResultError error;
    }

    /// <summary>
    /// <para>Who can access a shared folder and associated permissions.</para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultAccessType
    {
        /// <summary>
        /// The access type as a variant name string; it is shared in shape with every other
        /// tag-only wrapper in this file.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
    /// folders or from the containing team folder. If there are multiple reasons an
    /// ACL is inherited, the most open reason is included. For example, if a
    /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
    /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
    /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
    /// metadata is {@code FolderEditPolicy#editors}.</para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultAclUpdatePolicy
    {
        /// <summary>
        /// Variant name of the effective edit policy, already resolved across nested and team
        /// folders by the service.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The policy of the shared link associated with a folder</para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultSharedLinkPolicy
    {
        /// <summary>
        /// Variant name of the folder's shared link policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can be a member of a shared folder. Can be restricted by a containing
    /// team folder. If there are multiple reasons a member is restricted, the most
    /// closed reason is included. For example, if a {@linkplain
    /// mofile.TeamFolderMetadata team folder} has a member policy of {@code
    /// TeamMemberPolicy#team}, but the shared folder has {@code
    /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared folder
    /// metadata is {@code TeamMemberPolicy#team}.</para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultMemberPolicy
    {
        /// <summary>
        /// Variant name of the effective member policy after the containing team folder's
        /// restrictions are applied.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can add and remove members from the shared folder. Does not include
    /// parent team folder restrictions.</para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultResolvedMemberPolicy
    {
        /// <summary>
        /// Variant name of who may manage members, ignoring parent team folder limits, so it can be
        /// more open than member_policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Policies governing a shared folder.</para><para>Policies can be explicitly
    /// applied to a shared folder using
    /// {@link
    /// updateFolderPolicy}.</para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultPolicy
    {
        /// <summary>
        /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
        /// folders or from the containing team folder. If there are multiple reasons an
        /// ACL is inherited, the most open reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
        /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
        /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
        /// metadata is {@code FolderEditPolicy#editors}.</para>
        /// </summary>
        public SharingListMountableFoldersResultAclUpdatePolicy acl_update_policy;

        /// <summary>
        /// <para>The policy of the shared link associated with a folder</para>
        /// </summary>
        public SharingListMountableFoldersResultSharedLinkPolicy shared_link_policy;

        /// <summary>
        /// <para>Who can be a member of a shared folder. Can be restricted by a
        /// containing team folder. If there are multiple reasons a member is
        /// restricted, the most closed reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has a member policy of
        /// {@code TeamMemberPolicy#team}, but the shared folder has {@code
        /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared
        /// folder metadata is {@code TeamMemberPolicy#team}.</para>
        /// </summary>
        public SharingListMountableFoldersResultMemberPolicy member_policy;

        /// <summary>
        /// <para>Who can add and remove members from the shared folder. Does not include
        /// parent team folder restrictions.</para>
        /// </summary>
        public SharingListMountableFoldersResultResolvedMemberPolicy resolved_member_policy;
    }

    /// <summary>
    /// One audience option offered for the folder's link, as a variant name string; the list order
    /// follows the reply.
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultAudienceOption
    {
        public string tag;
    }

    /// <summary>
    /// <para>The current audience of the link. </para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultCurrentAudience
    {
        /// <summary>
        /// Variant name of the link's present audience; it should be one of the audience options
        /// listed beside it.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The action associated with the link permission. </para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultAction
    {
        /// <summary>
        /// Variant name of the link action this permission refers to.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// One action on the folder link with its allow flag; look entries up by action tag, not by
    /// position.
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultLinkPermission
    {
        /// <summary>
        /// Action of this permission; without it the allow flag below has nothing to apply to.
        /// </summary>
        public SharingListMountableFoldersResultAction action;

        /// <summary>
        /// Reads as false when the key is missing, so it cannot distinguish denied from not
        /// reported.
        /// </summary>
        public bool allow;
    }

    /// <summary>
    /// Link details for a mountable folder in the first-page listing; same shape as the continue
    /// variant but a distinct type, so the two are not interchangeable.
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultLinkMetadata
    {
        /// <summary>
        /// <para>The array of available audience options.</para>
        /// </summary>
        public List<SharingListMountableFoldersResultAudienceOption> audience_options;

        /// <summary>
        /// <para>The current audience of the link.</para>
        /// </summary>
        public SharingListMountableFoldersResultCurrentAudience current_audience;

        /// <summary>
        /// <para>The array of link permissions.</para>
        /// </summary>
        public List<SharingListMountableFoldersResultLinkPermission> link_permissions;

        /// <summary>
        /// <para>Whether the link is protected by a password.</para>
        /// </summary>
        public bool password_protected;

        /// <summary>
        /// Link URL; may be null when the folder has no shared link.
        /// </summary>
        public string url;
    }

    /// <summary>
    /// Tag-only wrapper for whether members are inherited from the parent folder.
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultAccessInheritance
    {
        public string tag;
    }

    /// <summary>
    /// <para>Metadata of a shared folder. </para>
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultEntry
    {
        /// <summary>
        /// <para>Who can access a shared folder and associated permissions.</para>
        /// </summary>
        public SharingListMountableFoldersResultAccessType access_type;

        /// <summary>
        /// <para>True if the shared folder is inside a team folder. This may be
        /// |None| if the information is not known.</para>
        /// </summary>
        public bool is_inside_team_folder;

        /// <summary>
        /// <para>Whether this shared folder is a team folder.</para>
        /// </summary>
        public bool is_team_folder;

        /// <summary>
        /// <para>The name of the this shared folder.</para>
        /// </summary>
        public string name;

        /// <summary>
        /// <para>Policies governing this shared folder.</para>
        /// </summary>
        public SharingListMountableFoldersResultPolicy policy;

        /// <summary>
        /// <para>URL for displaying a web preview of the shared folder.</para>
        /// </summary>
        public string preview_url;

        /// <summary>
        /// <para>The ID of the shared folder.</para>
        /// </summary>
        public string shared_folder_id;

        /// <summary>
        /// <para>Timestamp indicating when the current user was invited to this shared
        /// folder.</para>
        /// </summary>
        public string time_invited;

        /// <summary>
        /// <para>The lower-cased full path of this shared folder.</para>
        /// </summary>
        public string path_lower;

        /// <summary>
        /// Null when there is no link data for this folder.
        /// </summary>
        public SharingListMountableFoldersResultLinkMetadata link_metadata;

        /// <summary>
        /// <para>Actions the current user may perform on the folder and its
        /// contents.</para>
        /// </summary>
        public List<string> permissions;

        /// <summary>
        /// <para>Whether the folder inherits its members from its parent.</para>
        /// </summary>
        public SharingListMountableFoldersResultAccessInheritance access_inheritance;
    }

    /// <summary>
    /// Tag-only error for the mountable folders listing; pair it with error_summary on the parent
    /// result.
    /// </summary>
    [Serializable]
    public class SharingListMountableFoldersResultError
    {
        /// <summary>
        /// Variant name of the failure; empty or null when the call succeeded.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// One page of files shared with the user. Keep fetching with cursor while it is non-null to
    /// collect all pages.
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResult
    {
        /// <summary>
        /// <para>Information about the files shared with current user.</para>
        /// </summary>
        public List<SharingListReceivedFilesContinueResultEntry> entries;

        /// <summary>
        /// <para>Cursor used to obtain additional shared files.</para>
        /// </summary>
        public string cursor;

        /// <summary>
        /// Human-readable failure text; null when the call succeeded, so test it before reading
        /// entries.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail; consult only when error_summary is set.
        /// </summary>
        public SharingListReceivedFilesContinueResultError error;
    }

    /// <summary>
    /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
    /// folders or from the containing team folder. If there are multiple reasons an
    /// ACL is inherited, the most open reason is included. For example, if a
    /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
    /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
    /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
    /// metadata is {@code FolderEditPolicy#editors}.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultAclUpdatePolicy
    {
        /// <summary>
        /// Variant name of the edit policy for the file's containing folder, resolved by the
        /// service.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The policy of the shared link associated with a folder</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultSharedLinkPolicy
    {
        /// <summary>
        /// Variant name of the shared link policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can be a member of a shared folder. Can be restricted by a containing
    /// team folder. If there are multiple reasons a member is restricted, the most
    /// closed reason is included. For example, if a {@linkplain
    /// mofile.TeamFolderMetadata team folder} has a member policy of {@code
    /// TeamMemberPolicy#team}, but the shared folder has {@code
    /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared folder
    /// metadata is {@code TeamMemberPolicy#team}.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultMemberPolicy
    {
        /// <summary>
        /// Variant name of the effective member policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can add and remove members from the shared folder. Does not include
    /// parent team folder restrictions.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultResolvedMemberPolicy
    {
        /// <summary>
        /// Variant name of the member management policy, ignoring parent team folder limits.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Policies governing a shared folder.</para><para>Policies can be explicitly
    /// applied to a shared folder using
    /// {@link
    /// updateFolderPolicy}.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultPolicy
    {
        /// <summary>
        /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
        /// folders or from the containing team folder. If there are multiple reasons an
        /// ACL is inherited, the most open reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
        /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
        /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
        /// metadata is {@code FolderEditPolicy#editors}.</para>
        /// </summary>
        public SharingListReceivedFilesContinueResultAclUpdatePolicy acl_update_policy;

        /// <summary>
        /// <para>The policy of the shared link associated with a folder</para>
        /// </summary>
        public SharingListReceivedFilesContinueResultSharedLinkPolicy shared_link_policy;

        /// <summary>
        /// <para>Who can be a member of a shared folder. Can be restricted by a
        /// containing team folder. If there are multiple reasons a member is
        /// restricted, the most closed reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has a member policy of
        /// {@code TeamMemberPolicy#team}, but the shared folder has {@code
        /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared
        /// folder metadata is {@code TeamMemberPolicy#team}.</para>
        /// </summary>
        public SharingListReceivedFilesContinueResultMemberPolicy member_policy;

        /// <summary>
        /// <para>Who can add and remove members from the shared folder. Does not include
        /// parent team folder restrictions.</para>
        /// </summary>
        public SharingListReceivedFilesContinueResultResolvedMemberPolicy resolved_member_policy;
    }

    /// <summary>
    /// Tag-only wrapper for the user's access level to the shared file.
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultAccessType
    {
        /// <summary>
        /// Variant name of the access level.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Team that owns the shared file; null when the owner is not on a team.
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultOwnerTeam
    {
        /// <summary>
        /// Team identifier, stable across renames, so match teams on this rather than on name.
        /// </summary>
        public string id;

        /// <summary>
        /// Display name of the team; it can change and is not unique.
        /// </summary>
        public string name;
    }

    /// <summary>
    /// <para>Metadata of a shared file.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultEntry
    {
        /// <summary>
        /// Identifier of the shared file; use it, not the path, as the lookup key since paths
        /// differ per viewer.
        /// </summary>
        public string id;

        /// <summary>
        /// File name as shown to the current user.
        /// </summary>
        public string name;

        /// <summary>
        /// Policies of the folder containing the file; may be null when the file is not inside a
        /// shared folder.
        /// </summary>
        public SharingListReceivedFilesContinueResultPolicy policy;

        /// <summary>
        /// Web preview URL for the file.
        /// </summary>
        public string preview_url;

        /// <summary>
        /// <para>Who can access a shared folder and associated permissions.</para>
        /// </summary>
        public SharingListReceivedFilesContinueResultAccessType access_type;

        /// <summary>
        /// Display names of the owners; may be null or empty, and names are not unique, so do not
        /// key on them.
        /// </summary>
        public List<string> owner_display_names;

        /// <summary>
        /// Null when the file's owner has no team.
        /// </summary>
        public SharingListReceivedFilesContinueResultOwnerTeam owner_team;

        /// <summary>
        /// Path with display casing; null when the file is not mounted in the user's namespace.
        /// </summary>
        public string path_display;

        /// <summary>
        /// Lower-cased path, suitable for case-insensitive comparison; null under the same
        /// conditions as path_display.
        /// </summary>
        public string path_lower;

        /// <summary>
        /// Permission entries in the order the service sent them; may be null.
        /// </summary>
        public List<string> permissions;

        /// <summary>
        /// Invitation time as the raw timestamp string; it is not parsed here.
        /// </summary>
        public string time_invited;
    }

    /// <summary>
    /// Tag-only error for continuing the received files listing.
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesContinueResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// First page of received files; the same paging rule applies, continue with cursor until it is
    /// null.
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResult
    {
        /// <summary>
        /// <para>Information about the files shared with current user.</para>
        /// </summary>
        public List<SharingListReceivedFilesResultEntry> entries;

        /// <summary>
        /// <para>Cursor used to obtain additional shared files.</para>
        /// </summary>
        public string cursor;

        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail, read only when error_summary is set.
        /// </summary>
        public SharingListReceivedFilesResultError error;
    }

    /// <summary>
    /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
    /// folders or from the containing team folder. If there are multiple reasons an
    /// ACL is inherited, the most open reason is included. For example, if a
    /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
    /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
    /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
    /// metadata is {@code FolderEditPolicy#editors}.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultAclUpdatePolicy
    {
        /// <summary>
        /// Variant name of the resolved edit policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The policy of the shared link associated with a folder</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultSharedLinkPolicy
    {
        /// <summary>
        /// Variant name of the shared link policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can be a member of a shared folder. Can be restricted by a containing
    /// team folder. If there are multiple reasons a member is restricted, the most
    /// closed reason is included. For example, if a {@linkplain
    /// mofile.TeamFolderMetadata team folder} has a member policy of {@code
    /// TeamMemberPolicy#team}, but the shared folder has {@code
    /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared folder
    /// metadata is {@code TeamMemberPolicy#team}.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultMemberPolicy
    {
        /// <summary>
        /// Variant name of the effective member policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can add and remove members from the shared folder. Does not include
    /// parent team folder restrictions.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultResolvedMemberPolicy
    {
        /// <summary>
        /// Variant name of the member management policy, ignoring parent team folder limits.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Policies governing a shared folder.</para><para>Policies can be explicitly
    /// applied to a shared folder using
    /// {@link
    /// updateFolderPolicy}.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultPolicy
    {
        /// <summary>
        /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
        /// folders or from the containing team folder. If there are multiple reasons an
        /// ACL is inherited, the most open reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
        /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
        /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
        /// metadata is {@code FolderEditPolicy#editors}.</para>
        /// </summary>
        public SharingListReceivedFilesResultAclUpdatePolicy acl_update_policy;

        /// <summary>
        /// <para>The policy of the shared link associated with a folder</para>
        /// </summary>
        public SharingListReceivedFilesResultSharedLinkPolicy shared_link_policy;

        /// <summary>
        /// <para>Who can be a member of a shared folder. Can be restricted by a
        /// containing team folder. If there are multiple reasons a member is
        /// restricted, the most closed reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has a member policy of
        /// {@code TeamMemberPolicy#team}, but the shared folder has {@code
        /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared
        /// folder metadata is {@code TeamMemberPolicy#team}.</para>
        /// </summary>
        public SharingListReceivedFilesResultMemberPolicy member_policy;

        /// <summary>
        /// <para>Who can add and remove members from the shared folder. Does not include
        /// parent team folder restrictions.</para>
        /// </summary>
        public SharingListReceivedFilesResultResolvedMemberPolicy resolved_member_policy;
    }

    /// <summary>
    /// Tag-only wrapper for the user's access level to the file.
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultAccessType
    {
        /// <summary>
        /// Variant name of the access level.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Owning team for the file; null when the owner has no team.
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultOwnerTeam
    {
        /// <summary>
        /// Stable team identifier.
        /// </summary>
        public string id;

        /// <summary>
        /// Team display name; may change over time.
        /// </summary>
        public string name;
    }

    /// <summary>
    /// <para>Metadata of a shared file.</para>
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultEntry
    {
        /// <summary>
        /// File identifier; the stable key for this entry.
        /// </summary>
        public string id;

        /// <summary>
        /// File name as seen by the current user.
        /// </summary>
        public string name;

        /// <summary>
        /// Containing folder's policies; may be null.
        /// </summary>
        public SharingListReceivedFilesResultPolicy policy;

        /// <summary>
        /// Web preview URL for the file.
        /// </summary>
        public string preview_url;

        /// <summary>
        /// <para>Who can access a shared folder and associated permissions.</para>
        /// </summary>
        public SharingListReceivedFilesResultAccessType access_type;

        /// <summary>
        /// Owner display names; may be null or empty.
        /// </summary>
        public List<string> owner_display_names;

        /// <summary>
        /// Null when the owner has no team.
        /// </summary>
        public SharingListReceivedFilesResultOwnerTeam owner_team;

        /// <summary>
        /// Display-cased path; null when the file is not mounted for the user.
        /// </summary>
        public string path_display;

        /// <summary>
        /// Lower-cased path; null under the same conditions as path_display.
        /// </summary>
        public string path_lower;

        /// <summary>
        /// Permission entries held as plain objects, so callers must cast each element before use.
        /// </summary>
        public List<object> permissions;

        /// <summary>
        /// Invitation time as a raw timestamp string.
        /// </summary>
        public string time_invited;
    }

    /// <summary>
    /// Tag-only error for the received files listing.
    /// </summary>
    [Serializable]
    public class SharingListReceivedFilesResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Shared links for a path. Continue with cursor only while has_more is true; the cursor alone
    /// can be stale.
    /// </summary>
    [Serializable]
    public class SharingListSharedLinksResult
    {
        /// <summary>
        /// <para>Shared links applicable to the path argument.</para>
        /// </summary>
        public List<SharingListSharedLinksResultLink> links;

        /// <summary>
        /// <para>Is true if there are additional shared links that have not been
        /// returned yet. Pass the cursor into the corresponding method to retrieve
        /// them.</para>
        /// </summary>
        public bool has_more;

        /// <summary>
        /// <para>Pass the cursor into the corresponding method to retrieve the next
        /// page. If this is null, there are no additional shared
        /// links.</para>
        /// </summary>
        public string cursor;

        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingListSharedLinksResultError error;
    }

    /// <summary>
    /// Tag-only wrapper for the link's effective visibility.
    /// </summary>
    [Serializable]
    public class SharingListSharedLinksResultResolvedVisibility
    {
        /// <summary>
        /// Variant name of the visibility after team and folder policies are applied, which can be
        /// narrower than what was requested.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Tag-only wrapper for why revocation is not possible.
    /// </summary>
    [Serializable]
    public class SharingListSharedLinksResultRevokeFailureReason
    {
        /// <summary>
        /// Variant name of the reason; only meaningful when can_revoke is false.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// What the caller may do with this link.
    /// </summary>
    [Serializable]
    public class SharingListSharedLinksResultLinkPermissions
    {
        /// <summary>
        /// <para>Whether the caller can revoke the shared link</para>
        /// </summary>
        public bool can_revoke;

        /// <summary>
        /// <para>The current visibility of the link after considering the shared
        /// links policies of the the team (in case the link's owner is part of a team)
        /// and the shared folder (in case the linked file is part of a shared
        /// folder).</para>
        /// </summary>
        public SharingListSharedLinksResultResolvedVisibility resolved_visibility;

        /// <summary>
        /// <para>Why the caller cannot revoke the shared link</para>
        /// </summary>
        public SharingListSharedLinksResultRevokeFailureReason revoke_failure_reason;
    }

    /// <summary>
    /// Team of a link's member; present only inside team_member_info.
    /// </summary>
    [Serializable]
    public class SharingListSharedLinksResultTeamInfo
    {
        /// <summary>
        /// Stable team identifier.
        /// </summary>
        public string id;

        /// <summary>
        /// Team display name.
        /// </summary>
        public string name;
    }

    /// <summary>
    /// <para>The information about the member of the team.</para>
    /// </summary>
    [Serializable]
    public class SharingListSharedLinksResultTeamMemberInfo
    {
        /// <summary>
        /// <para>Information about the member's team.</para>
        /// </summary>
        public SharingListSharedLinksResultTeamInfo team_info;

        /// <summary>
        /// <para>Display name of the team member.</para>
        /// </summary>
        public string display_name;

        /// <summary>
        /// <para>ID of the member.</para>
        /// </summary>
        public string member_id;
    }

    /// <summary>
    /// One shared link. The tag says whether it points at a file or folder; the file-only fields
    /// below stay empty for folders.
    /// </summary>
    [Serializable]
    public class SharingListSharedLinksResultLink
    {
        /// <summary>
        /// Variant name telling file links from folder links; check it before reading
        /// client_modified, rev or size.
        /// </summary>
        public string tag;

        /// <summary>
        /// <para>The URL for the link.</para>
        /// </summary>
        public string url;

        /// <summary>
        /// <para>The name of the file or folder this link points to.</para>
        /// </summary>
        public string name;

        /// <summary>
        /// <para>The permissions that requesting user has on this link.</para>
        /// </summary>
        public SharingListSharedLinksResultLinkPermissions link_permissions;

        /// <summary>
        /// <para>The modification time set by the desktop client when the file was
        /// added to Dropbox. Since this time is not verified (the Dropbox server stores
        /// whatever the desktop client sends up), this should only be used for display
        /// purposes (such as sorting) and not, for example, to determine if a file has
        /// changed or not.</para>
        /// </summary>
        public string client_modified;

        /// <summary>
        /// <para>The timestamp of when this revision was last modified on Dropbox.</para>
        /// </summary>
        public string server_modified;

        /// <summary>
        /// <para>A unique identifier for the current revision of a file. This field is
        /// the same rev as elsewhere in the API and can be used to detect changes and
        /// avoid conflicts.</para>
        /// </summary>
        public string rev;

        /// <summary>
        /// <para>The file size in bytes.</para>
        /// </summary>
        public long size;

        /// <summary>
        /// Identifier of the linked item; may be null when the caller cannot see it.
        /// </summary>
        public string id;

        /// <summary>
        /// Lower-cased path; null when the linked item is not in the caller's namespace.
        /// </summary>
        public string path_lower;

        /// <summary>
        /// <para>The team info for the member.</para>
        /// </summary>
        public SharingListSharedLinksResultTeamMemberInfo team_member_info;
    }

    /// <summary>
    /// Tag-only error for the shared links listing.
    /// </summary>
    [Serializable]
    public class SharingListSharedLinksResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// The updated link after a settings change. Its fields mirror a listed link, with error fields
    /// added for failure.
    /// </summary>
    [Serializable]
    public class SharingModifySharedLinkSettingsResult
    {
        /// <summary>
        /// Variant name telling file from folder links; file-only fields are empty for folders.
        /// </summary>
        public string tag;

        /// <summary>
        /// <para>The URL for the link.</para>
        /// </summary>
        public string url;

        /// <summary>
        /// <para>The name of the file or folder this link points to.</para>
        /// </summary>
        public string name;

        /// <summary>
        /// <para>The permissions that requesting user has on this link.</para>
        /// </summary>
        public SharingModifySharedLinkSettingsResultLinkPermissions link_permissions;

        /// <summary>
        /// <para>The modification time set by the desktop client when the file was
        /// added to Dropbox. Since this time is not verified (the Dropbox server stores
        /// whatever the desktop client sends up), this should only be used for display
        /// purposes (such as sorting) and not, for example, to determine if a file has
        /// changed or not.</para>
        /// </summary>
        public string client_modified;

        /// <summary>
        /// <para>The timestamp of when this revision was last modified on Dropbox.</para>
        /// </summary>
        public string server_modified;

        /// <summary>
        /// <para>A unique identifier for the current revision of a file. This field is
        /// the same rev as elsewhere in the API and can be used to detect changes and
        /// avoid conflicts.</para>
        /// </summary>
        public string rev;

        /// <summary>
        /// <para>The file size in bytes.</para>
        /// </summary>
        public long size;

        /// <summary>
        /// Identifier of the linked item; may be null.
        /// </summary>
        public string id;

        /// <summary>
        /// Lower-cased path; null when not in the caller's namespace.
        /// </summary>
        public string path_lower;

        /// <summary>
        /// <para>The team info for the member.</para>
        /// </summary>
        public SharingModifySharedLinkSettingsResultTeamMemberInfo team_member_info;

        /// <summary>
        /// Failure text; null on success, in which case the link fields above are populated.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingModifySharedLinkSettingsResultError error;
    }

    /// <summary>
    /// Tag-only wrapper for the link's effective visibility.
    /// </summary>
    [Serializable]
    public class SharingModifySharedLinkSettingsResultResolvedVisibility
    {
        /// <summary>
        /// Variant name of the resolved visibility.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Tag-only wrapper for why the link cannot be revoked.
    /// </summary>
    [Serializable]
    public class SharingModifySharedLinkSettingsResultRevokeFailureReason
    {
        /// <summary>
        /// Variant name of the reason; meaningful only when can_revoke is false.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// What the caller may do with the modified link.
    /// </summary>
    [Serializable]
    public class SharingModifySharedLinkSettingsResultLinkPermissions
    {
        /// <summary>
        /// <para>Whether the caller can revoke the shared link</para>
        /// </summary>
        public bool can_revoke;

        /// <summary>
        /// <para>The current visibility of the link after considering the shared
        /// links policies of the the team (in case the link's owner is part of a team)
        /// and the shared folder (in case the linked file is part of a shared
        /// folder).</para>
        /// </summary>
        public SharingModifySharedLinkSettingsResultResolvedVisibility resolved_visibility;

        /// <summary>
        /// <para>Why the caller cannot revoke the shared link</para>
        /// </summary>
        public SharingModifySharedLinkSettingsResultRevokeFailureReason revoke_failure_reason;
    }

    /// <summary>
    /// Team of the link's member.
    /// </summary>
    [Serializable]
    public class SharingModifySharedLinkSettingsResultTeamInfo
    {
        /// <summary>
        /// Stable team identifier.
        /// </summary>
        public string id;

        /// <summary>
        /// Team display name.
        /// </summary>
        public string name;
    }

    /// <summary>
    /// <para>The information about the member of the team.</para>
    /// </summary>
    [Serializable]
    public class SharingModifySharedLinkSettingsResultTeamMemberInfo
    {
        /// <summary>
        /// <para>Information about the member's team.</para>
        /// </summary>
        public SharingModifySharedLinkSettingsResultTeamInfo team_info;

        /// <summary>
        /// <para>Display name of the team member.</para>
        /// </summary>
        public string display_name;

        /// <summary>
        /// <para>ID of the member.</para>
        /// </summary>
        public string member_id;
    }

    /// <summary>
    /// Tag-only error for modifying link settings.
    /// </summary>
    [Serializable]
    public class SharingModifySharedLinkSettingsResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Metadata of the folder just mounted, or error fields when mounting failed; check
    /// error_summary first.
    /// </summary>
    [Serializable]
    public class SharingMountFolderResult
    {
        /// <summary>
        /// <para>Who can access a shared folder and associated permissions.</para>
        /// </summary>
        public SharingMountFolderResultAccessType access_type;

        /// <summary>
        /// <para>True if the shared folder is inside a team folder. This may be
        /// |None| if the information is not known.</para>
        /// </summary>
        public bool is_inside_team_folder;

        /// <summary>
        /// <para>Whether this shared folder is a team folder.</para>
        /// </summary>
        public bool is_team_folder;

        /// <summary>
        /// <para>The name of the this shared folder.</para>
        /// </summary>
        public string name;

        /// <summary>
        /// <para>Policies governing this shared folder.</para>
        /// </summary>
        public SharingMountFolderResultPolicy policy;

        /// <summary>
        /// <para>URL for displaying a web preview of the shared folder.</para>
        /// </summary>
        public string preview_url;

        /// <summary>
        /// <para>The ID of the shared folder.</para>
        /// </summary>
        public string shared_folder_id;

        /// <summary>
        /// <para>Timestamp indicating when the current user was invited to this shared
        /// folder.</para>
        /// </summary>
        public string time_invited;

        /// <summary>
        /// <para>The lower-cased full path of this shared folder.</para>
        /// </summary>
        public string path_lower;

        /// <summary>
        /// Null when the folder has no shared link.
        /// </summary>
        public SharingMountFolderResultLinkMetadata link_metadata;

        /// <summary>
        /// <para>Actions the current user may perform on the folder and its
        /// contents.</para>
        /// </summary>
        public List<string> permissions;

        /// <summary>
        /// <para>Whether the folder inherits its members from its parent.</para>
        /// </summary>
        public SharingMountFolderResultAccessInheritance access_inheritance;

        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingMountFolderResultError error;
    }

    /// <summary>
    /// <para>Who can access a shared folder and associated permissions.</para>
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultAccessType
    {
        /// <summary>
        /// Variant name of the access level.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
    /// folders or from the containing team folder. If there are multiple reasons an
    /// ACL is inherited, the most open reason is included. For example, if a
    /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
    /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
    /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
    /// metadata is {@code FolderEditPolicy#editors}.</para>
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultAclUpdatePolicy
    {
        /// <summary>
        /// Variant name of the resolved edit policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The policy of the shared link associated with a folder</para>
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultSharedLinkPolicy
    {
        /// <summary>
        /// Variant name of the shared link policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can be a member of a shared folder. Can be restricted by a containing
    /// team folder. If there are multiple reasons a member is restricted, the most
    /// closed reason is included. For example, if a {@linkplain
    /// mofile.TeamFolderMetadata team folder} has a member policy of {@code
    /// TeamMemberPolicy#team}, but the shared folder has {@code
    /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared folder
    /// metadata is {@code TeamMemberPolicy#team}.</para>
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultMemberPolicy
    {
        /// <summary>
        /// Variant name of the effective member policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can add and remove members from the shared folder. Does not include
    /// parent team folder restrictions.</para>
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultResolvedMemberPolicy
    {
        /// <summary>
        /// Variant name of the member management policy, ignoring parent team folder limits.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Policies governing a shared folder.</para><para>Policies can be explicitly
    /// applied to a shared folder using
    /// {@link
    /// updateFolderPolicy}.</para>
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultPolicy
    {
        /// <summary>
        /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
        /// folders or from the containing team folder. If there are multiple reasons an
        /// ACL is inherited, the most open reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
        /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
        /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
        /// metadata is {@code FolderEditPolicy#editors}.</para>
        /// </summary>
        public SharingMountFolderResultAclUpdatePolicy acl_update_policy;

        /// <summary>
        /// <para>The policy of the shared link associated with a folder</para>
        /// </summary>
        public SharingMountFolderResultSharedLinkPolicy shared_link_policy;

        /// <summary>
        /// <para>Who can be a member of a shared folder. Can be restricted by a
        /// containing team folder. If there are multiple reasons a member is
        /// restricted, the most closed reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has a member policy of
        /// {@code TeamMemberPolicy#team}, but the shared folder has {@code
        /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared
        /// folder metadata is {@code TeamMemberPolicy#team}.</para>
        /// </summary>
        public SharingMountFolderResultMemberPolicy member_policy;

        /// <summary>
        /// <para>Who can add and remove members from the shared folder. Does not include
        /// parent team folder restrictions.</para>
        /// </summary>
        public SharingMountFolderResultResolvedMemberPolicy resolved_member_policy;
    }

    /// <summary>
    /// One audience option for the link, as a variant name string.
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultAudienceOption
    {
        /// <summary>
        /// Variant name of the option.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The current audience of the link. </para>
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultCurrentAudience
    {
        /// <summary>
        /// Variant name of the link's present audience.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The action associated with the link permission. </para>
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultAction
    {
        /// <summary>
        /// Variant name of the link action.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// A link action with its allow flag.
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultLinkPermission
    {
        /// <summary>
        /// Action this flag refers to.
        /// </summary>
        public SharingMountFolderResultAction action;

        /// <summary>
        /// Reads as false when the key is absent.
        /// </summary>
        public bool allow;
    }

    /// <summary>
    /// Link details of the mounted folder; the list fields may be null.
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultLinkMetadata
    {
        /// <summary>
        /// <para>The array of available audience options.</para>
        /// </summary>
        public List<SharingMountFolderResultAudienceOption> audience_options;

        /// <summary>
        /// <para>The current audience of the link.</para>
        /// </summary>
        public SharingMountFolderResultCurrentAudience current_audience;

        /// <summary>
        /// <para>The array of link permissions.</para>
        /// </summary>
        public List<SharingMountFolderResultLinkPermission> link_permissions;

        /// <summary>
        /// <para>Whether the link is protected by a password.</para>
        /// </summary>
        public bool password_protected;

        /// <summary>
        /// Link URL; may be null.
        /// </summary>
        public string url;
    }

    /// <summary>
    /// Tag-only wrapper for the inheritance setting.
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultAccessInheritance
    {
        /// <summary>
        /// Variant name of the inheritance setting.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Tag-only error for mounting a folder.
    /// </summary>
    [Serializable]
    public class SharingMountFolderResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Reply with no success payload, so a null error_summary is the whole signal that the call
    /// worked.
    /// </summary>
    [Serializable]
    public class SharingRelinquishFileMembershipResult
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingRelinquishFileMembershipResultError error;
    }

    /// <summary>
    /// Tag-only error for leaving a file.
    /// </summary>
    [Serializable]
    public class SharingRelinquishFileMembershipResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Leaving a folder may finish asynchronously; only the error fields are captured here.
    /// </summary>
    [Serializable]
    public class SharingRelinquishFolderMembershipResult
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingRelinquishFolderMembershipResultError error;
    }

    /// <summary>
    /// Tag-only error for leaving a folder.
    /// </summary>
    [Serializable]
    public class SharingRelinquishFolderMembershipResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Success carries no payload here; a null error_summary means the member was removed.
    /// </summary>
    [Serializable]
    public class SharingRemoveFileMember2Result
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingRemoveFileMember2ResultError error;
    }

    /// <summary>
    /// Tag-only error for removing a file member.
    /// </summary>
    [Serializable]
    public class SharingRemoveFileMember2ResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Removal may run as a job: the tag says which outcome applies, and async_job_id is set only
    /// for that outcome.
    /// </summary>
    [Serializable]
    public class SharingRemoveFolderMemberResult
    {
        /// <summary>
        /// Outcome variant name; read async_job_id only when it names the job outcome.
        /// </summary>
        public string tag;

        /// <summary>
        /// <para>The ID of the asynchronous job. This is non-empty iff outcome is
        /// #async_job_id.</para>
        /// </summary>
        public string async_job_id;

        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingRemoveFolderMemberResultError error;
    }

    /// <summary>
    /// Tag-only error for removing a folder member.
    /// </summary>
    [Serializable]
    public class SharingRemoveFolderMemberResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// No success payload; a null error_summary means the link was revoked.
    /// </summary>
    [Serializable]
    public class SharingRevokeSharedLinkResult
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingRevokeSharedLinkResultError error;
    }

    /// <summary>
    /// Tag-only error for revoking a link.
    /// </summary>
    [Serializable]
    public class SharingRevokeSharedLinkResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// The folder after changing inheritance, or a job outcome; the tag says which, and the
    /// metadata is filled only for the completed case.
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResult
    {
        /// <summary>
        /// Outcome variant name; when it is a job outcome the folder fields below stay empty.
        /// </summary>
        public string tag;

        /// <summary>
        /// <para>Who can access a shared folder and associated permissions.</para>
        /// </summary>
        public SharingSetAccessInheritanceResultAccessType access_type;

        /// <summary>
        /// <para>True if the shared folder is inside a team folder. This may be
        /// |None| if the information is not known.</para>
        /// </summary>
        public bool is_inside_team_folder;

        /// <summary>
        /// <para>Whether this shared folder is a team folder.</para>
        /// </summary>
        public bool is_team_folder;

        /// <summary>
        /// <para>The name of the this shared folder.</para>
        /// </summary>
        public string name;

        /// <summary>
        /// <para>Policies governing this shared folder.</para>
        /// </summary>
        public SharingSetAccessInheritanceResultPolicy policy;

        /// <summary>
        /// <para>URL for displaying a web preview of the shared folder.</para>
        /// </summary>
        public string preview_url;

        /// <summary>
        /// <para>The ID of the shared folder.</para>
        /// </summary>
        public string shared_folder_id;

        /// <summary>
        /// <para>Timestamp indicating when the current user was invited to this shared
        /// folder.</para>
        /// </summary>
        public string time_invited;

        /// <summary>
        /// <para>The lower-cased full path of this shared folder.</para>
        /// </summary>
        public string path_lower;

        /// <summary>
        /// Null when the folder has no shared link.
        /// </summary>
        public SharingSetAccessInheritanceResultLinkMetadata link_metadata;

        /// <summary>
        /// <para>Actions the current user may perform on the folder and its
        /// contents.</para>
        /// </summary>
        public List<object> permissions;

        /// <summary>
        /// <para>Whether the folder inherits its members from its parent.</para>
        /// </summary>
        public SharingSetAccessInheritanceResultAccessInheritance access_inheritance;

        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingSetAccessInheritanceResultError error;
    }

    /// <summary>
    /// <para>Who can access a shared folder and associated permissions.</para>
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultAccessType
    {
        /// <summary>
        /// Variant name of the access level.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
    /// folders or from the containing team folder. If there are multiple reasons an
    /// ACL is inherited, the most open reason is included. For example, if a
    /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
    /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
    /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
    /// metadata is {@code FolderEditPolicy#editors}.</para>
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultAclUpdatePolicy
    {
        /// <summary>
        /// Variant name of the resolved edit policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The policy of the shared link associated with a folder</para>
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultSharedLinkPolicy
    {
        /// <summary>
        /// Variant name of the shared link policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can be a member of a shared folder. Can be restricted by a containing
    /// team folder. If there are multiple reasons a member is restricted, the most
    /// closed reason is included. For example, if a {@linkplain
    /// mofile.TeamFolderMetadata team folder} has a member policy of {@code
    /// TeamMemberPolicy#team}, but the shared folder has {@code
    /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared folder
    /// metadata is {@code TeamMemberPolicy#team}.</para>
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultMemberPolicy
    {
        /// <summary>
        /// Variant name of the effective member policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can add and remove members from the shared folder. Does not include
    /// parent team folder restrictions.</para>
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultResolvedMemberPolicy
    {
        /// <summary>
        /// Variant name of the member management policy, ignoring parent team folder limits.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Policies governing a shared folder.</para><para>Policies can be explicitly
    /// applied to a shared folder using
    /// {@link
    /// updateFolderPolicy}.</para>
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultPolicy
    {
        /// <summary>
        /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
        /// folders or from the containing team folder. If there are multiple reasons an
        /// ACL is inherited, the most open reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
        /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
        /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
        /// metadata is {@code FolderEditPolicy#editors}.</para>
        /// </summary>
        public SharingSetAccessInheritanceResultAclUpdatePolicy acl_update_policy;

        /// <summary>
        /// <para>The policy of the shared link associated with a folder</para>
        /// </summary>
        public SharingSetAccessInheritanceResultSharedLinkPolicy shared_link_policy;

        /// <summary>
        /// <para>Who can be a member of a shared folder. Can be restricted by a
        /// containing team folder. If there are multiple reasons a member is
        /// restricted, the most closed reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has a member policy of
        /// {@code TeamMemberPolicy#team}, but the shared folder has {@code
        /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared
        /// folder metadata is {@code TeamMemberPolicy#team}.</para>
        /// </summary>
        public SharingSetAccessInheritanceResultMemberPolicy member_policy;

        /// <summary>
        /// <para>Who can add and remove members from the shared folder. Does not include
        /// parent team folder restrictions.</para>
        /// </summary>
        public SharingSetAccessInheritanceResultResolvedMemberPolicy resolved_member_policy;
    }

    /// <summary>
    /// One audience option for the link.
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultAudienceOption
    {
        /// <summary>
        /// Variant name of the option.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The current audience of the link. </para>
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultCurrentAudience
    {
        /// <summary>
        /// Variant name of the link's present audience.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The action associated with the link permission. </para>
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultAction
    {
        /// <summary>
        /// Variant name of the link action.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// A link action with its allow flag.
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultLinkPermission
    {
        /// <summary>
        /// Action this flag refers to.
        /// </summary>
        public SharingSetAccessInheritanceResultAction action;

        /// <summary>
        /// Reads as false when the key is absent.
        /// </summary>
        public bool allow;
    }

    /// <summary>
    /// Link details of the folder; the list fields may be null.
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultLinkMetadata
    {
        /// <summary>
        /// <para>The array of available audience options.</para>
        /// </summary>
        public List<SharingSetAccessInheritanceResultAudienceOption> audience_options;

        /// <summary>
        /// <para>The current audience of the link.</para>
        /// </summary>
        public SharingSetAccessInheritanceResultCurrentAudience current_audience;

        /// <summary>
        /// <para>The array of link permissions.</para>
        /// </summary>
        public List<SharingSetAccessInheritanceResultLinkPermission> link_permissions;

        /// <summary>
        /// <para>Whether the link is protected by a password.</para>
        /// </summary>
        public bool password_protected;

        /// <summary>
        /// Link URL; may be null.
        /// </summary>
        public string url;
    }

    /// <summary>
    /// Tag-only wrapper for the inheritance setting the change produced.
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultAccessInheritance
    {
        /// <summary>
        /// Variant name of the inheritance setting.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Tag-only error for changing inheritance.
    /// </summary>
    [Serializable]
    public class SharingSetAccessInheritanceResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Sharing a folder may complete at once or as a job; the tag says which, and folder fields are
    /// filled only when complete.
    /// </summary>
    [Serializable]
    public class SharingShareFolderResult
    {
        /// <summary>
        /// Outcome variant name; check it before reading the folder metadata.
        /// </summary>
        public string tag;

        /// <summary>
        /// <para>Who can access a shared folder and associated permissions.</para>
        /// </summary>
        public SharingShareFolderResultAccessType access_type;

        /// <summary>
        /// <para>True if the shared folder is inside a team folder. This may be
        /// |None| if the information is not known.</para>
        /// </summary>
        public bool is_inside_team_folder;

        /// <summary>
        /// <para>Whether this shared folder is a team folder.</para>
        /// </summary>
        public bool is_team_folder;

        /// <summary>
        /// <para>The name of the this shared folder.</para>
        /// </summary>
        public string name;

        /// <summary>
        /// <para>Policies governing this shared folder.</para>
        /// </summary>
        public SharingShareFolderResultPolicy policy;

        /// <summary>
        /// <para>URL for displaying a web preview of the shared folder.</para>
        /// </summary>
        public string preview_url;

        /// <summary>
        /// <para>The ID of the shared folder.</para>
        /// </summary>
        public string shared_folder_id;

        /// <summary>
        /// <para>Timestamp indicating when the current user was invited to this shared
        /// folder.</para>
        /// </summary>
        public string time_invited;

        /// <summary>
        /// <para>The lower-cased full path of this shared folder.</para>
        /// </summary>
        public string path_lower;

        /// <summary>
        /// Null when the new folder has no shared link.
        /// </summary>
        public SharingShareFolderResultLinkMetadata link_metadata;

        /// <summary>
        /// <para>Actions the current user may perform on the folder and its
        /// contents.</para>
        /// </summary>
        public List<string> permissions;

        /// <summary>
        /// <para>Whether the folder inherits its members from its parent.</para>
        /// </summary>
        public SharingShareFolderResultAccessInheritance access_inheritance;

        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingShareFolderResultError error;
    }

    /// <summary>
    /// <para>Who can access a shared folder and associated permissions.</para>
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultAccessType
    {
        /// <summary>
        /// Variant name of the access level.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
    /// folders or from the containing team folder. If there are multiple reasons an
    /// ACL is inherited, the most open reason is included. For example, if a
    /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
    /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
    /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
    /// metadata is {@code FolderEditPolicy#editors}.</para>
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultAclUpdatePolicy
    {
        /// <summary>
        /// Variant name of the resolved edit policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The policy of the shared link associated with a folder</para>
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultSharedLinkPolicy
    {
        /// <summary>
        /// Variant name of the shared link policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can be a member of a shared folder. Can be restricted by a containing
    /// team folder. If there are multiple reasons a member is restricted, the most
    /// closed reason is included. For example, if a {@linkplain
    /// mofile.TeamFolderMetadata team folder} has a member policy of {@code
    /// TeamMemberPolicy#team}, but the shared folder has {@code
    /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared folder
    /// metadata is {@code TeamMemberPolicy#team}.</para>
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultMemberPolicy
    {
        /// <summary>
        /// Variant name of the effective member policy.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can add and remove members from the shared folder. Does not include
    /// parent team folder restrictions.</para>
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultResolvedMemberPolicy
    {
        /// <summary>
        /// Variant name of the member management policy, ignoring parent team folder limits.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Policies governing a shared folder.</para><para>Policies can be explicitly
    /// applied to a shared folder using
    /// {@link
    /// updateFolderPolicy}.</para>
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultPolicy
    {
        /// <summary>
        /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
        /// folders or from the containing team folder. If there are multiple reasons an
        /// ACL is inherited, the most open reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
        /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
        /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
        /// metadata is {@code FolderEditPolicy#editors}.</para>
        /// </summary>
        public SharingShareFolderResultAclUpdatePolicy acl_update_policy;

        /// <summary>
        /// <para>The policy of the shared link associated with a folder</para>
        /// </summary>
        public SharingShareFolderResultSharedLinkPolicy shared_link_policy;

        /// <summary>
        /// <para>Who can be a member of a shared folder. Can be restricted by a
        /// containing team folder. If there are multiple reasons a member is
        /// restricted, the most closed reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has a member policy of
        /// {@code TeamMemberPolicy#team}, but the shared folder has {@code
        /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared
        /// folder metadata is {@code TeamMemberPolicy#team}.</para>
        /// </summary>
        public SharingShareFolderResultMemberPolicy member_policy;

        /// <summary>
        /// <para>Who can add and remove members from the shared folder. Does not include
        /// parent team folder restrictions.</para>
        /// </summary>
        public SharingShareFolderResultResolvedMemberPolicy resolved_member_policy;
    }

    /// <summary>
    /// One audience option for the link.
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultAudienceOption
    {
        /// <summary>
        /// Variant name of the option.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The current audience of the link. </para>
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultCurrentAudience
    {
        /// <summary>
        /// Variant name of the link's present audience.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The action associated with the link permission. </para>
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultAction
    {
        /// <summary>
        /// Variant name of the link action.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// A link action with its allow flag.
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultLinkPermission
    {
        /// <summary>
        /// Action this flag refers to.
        /// </summary>
        public SharingShareFolderResultAction action;

        /// <summary>
        /// Reads as false when the key is absent.
        /// </summary>
        public bool allow;
    }

    /// <summary>
    /// Link details of the shared folder; the list fields may be null.
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultLinkMetadata
    {
        /// <summary>
        /// <para>The array of available audience options.</para>
        /// </summary>
        public List<SharingShareFolderResultAudienceOption> audience_options;

        /// <summary>
        /// <para>The current audience of the link.</para>
        /// </summary>
        public SharingShareFolderResultCurrentAudience current_audience;

        /// <summary>
        /// <para>The array of link permissions.</para>
        /// </summary>
        public List<SharingShareFolderResultLinkPermission> link_permissions;

        /// <summary>
        /// <para>Whether the link is protected by a password.</para>
        /// </summary>
        public bool password_protected;

        /// <summary>
        /// Link URL; may be null.
        /// </summary>
        public string url;
    }

    /// <summary>
    /// Tag-only wrapper for the inheritance setting.
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultAccessInheritance
    {
        /// <summary>
        /// Variant name of the inheritance setting.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Tag-only error for sharing a folder.
    /// </summary>
    [Serializable]
    public class SharingShareFolderResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// No success payload; a null error_summary means ownership moved.
    /// </summary>
    [Serializable]
    public class SharingTransferFolderResult
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingTransferFolderResultError error;
    }

    /// <summary>
    /// Tag-only error for transferring a folder.
    /// </summary>
    [Serializable]
    public class SharingTransferFolderResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// No success payload; a null error_summary means the folder was unmounted.
    /// </summary>
    [Serializable]
    public class SharingUnmountFolderResult
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        public SharingTransferFolderResultError error;
    }

    /// <summary>
    /// Tag-only error type for unmounting.
    /// </summary>
    [Serializable]
    public class SharingUnmountFolderResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// No success payload; a null error_summary means the file was unshared.
    /// </summary>
    [Serializable]
    public class SharingUnshareFileResult
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail; it may carry a nested user error.
        /// </summary>
        public SharingUnshareFileResultError error;
    }

    /// <summary>
    /// Nested detail for a failure on the caller's side.
    /// </summary>
    [Serializable]
    public class SharingUnshareFileResultUserError
    {
        /// <summary>
        /// Variant name of the nested failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Unshare failure; user_error is filled only when the outer tag names that case.
    /// </summary>
    [Serializable]
    public class SharingUnshareFileResultError
    {
        /// <summary>
        /// Outer variant name; read user_error only when it points there.
        /// </summary>
        public string tag;

        /// <summary>
        /// Null unless the outer tag names the user error case.
        /// </summary>
        public SharingUnshareFileResultUserError user_error;
    }

    /// <summary>
    /// Unsharing may run as a job: the tag names the outcome, and async_job_id is set only for the
    /// job outcome.
    /// </summary>
    [Serializable]
    public class SharingUnshareFolderResult
    {
        /// <summary>
        /// Outcome variant name; it decides whether async_job_id holds a value.
        /// </summary>
        public string tag;

        /// <summary>
        /// <para>The ID of the asynchronous job. This is non-empty iff outcome is
        /// #async_job_id.</para>
        /// </summary>
        public string async_job_id;

        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingUnshareFolderResultError error;
    }

    /// <summary>
    /// Tag-only error for unsharing a folder.
    /// </summary>
    [Serializable]
    public class SharingUnshareFolderResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Only error fields are captured; a null error_summary means the update succeeded.
    /// </summary>
    [Serializable]
    public class SharingUpdateFileMemberResult
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingUpdateFileMemberResultError error;
    }

    /// <summary>
    /// Tag-only error for updating a file member.
    /// </summary>
    [Serializable]
    public class SharingUpdateFileMemberResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// Only error fields are captured; a null error_summary means the update succeeded.
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderMemberResult
    {
        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingUpdateFolderMemberResultError error;
    }

    /// <summary>
    /// Tag-only error for updating a folder member.
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderMemberResultError
    {
        /// <summary>
        /// Variant name of the failure.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// The folder after its policy changed, or error fields on failure; check error_summary first.
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderPolicyResult
    {
        /// <summary>
        /// <para>Who can access a shared folder and associated permissions.</para>
        /// </summary>
        public SharingUpdateFolderPolicyResultAccessType access_type;

        /// <summary>
        /// <para>True if the shared folder is inside a team folder. This may be
        /// |None| if the information is not known.</para>
        /// </summary>
        public bool is_inside_team_folder;

        /// <summary>
        /// <para>Whether this shared folder is a team folder.</para>
        /// </summary>
        public bool is_team_folder;

        /// <summary>
        /// <para>The name of the this shared folder.</para>
        /// </summary>
        public string name;

        /// <summary>
        /// <para>Policies governing this shared folder.</para>
        /// </summary>
        public SharingUpdateFolderPolicyResultPolicy policy;

        /// <summary>
        /// <para>URL for displaying a web preview of the shared folder.</para>
        /// </summary>
        public string preview_url;

        /// <summary>
        /// <para>The ID of the shared folder.</para>
        /// </summary>
        public string shared_folder_id;

        /// <summary>
        /// <para>Timestamp indicating when the current user was invited to this shared
        /// folder.</para>
        /// </summary>
        public string time_invited;

        /// <summary>
        /// <para>The lower-cased full path of this shared folder.</para>
        /// </summary>
        public string path_lower;

        /// <summary>
        /// Null when the folder has no shared link.
        /// </summary>
        public SharingUpdateFolderPolicyResultLinkMetadata link_metadata;

        /// <summary>
        /// <para>Actions the current user may perform on the folder and its
        /// contents.</para>
        /// </summary>
        public List<string> permissions;

        /// <summary>
        /// <para>Whether the folder inherits its members from its parent.</para>
        /// </summary>
        public SharingUpdateFolderPolicyResultAccessInheritance access_inheritance;

        /// <summary>
        /// Failure text; null on success.
        /// </summary>
        public string error_summary;

        /// <summary>
        /// Tagged failure detail.
        /// </summary>
        public SharingUpdateFolderPolicyResultError error;
    }

    /// <summary>
    /// <para>Who can access a shared folder and associated permissions.</para>
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderPolicyResultAccessType
    {
        /// <summary>
        /// Variant name of the access level.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
    /// folders or from the containing team folder. If there are multiple reasons an
    /// ACL is inherited, the most open reason is included. For example, if a
    /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
    /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
    /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
    /// metadata is {@code FolderEditPolicy#editors}.</para>
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderPolicyResultAclUpdatePolicy
    {
        /// <summary>
        /// Variant name of the edit policy after the update, resolved across nested and team
        /// folders.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>The policy of the shared link associated with a folder</para>
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderPolicyResultSharedLinkPolicy
    {
        /// <summary>
        /// Variant name of the shared link policy after the update.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can be a member of a shared folder. Can be restricted by a containing
    /// team folder. If there are multiple reasons a member is restricted, the most
    /// closed reason is included. For example, if a {@linkplain
    /// mofile.TeamFolderMetadata team folder} has a member policy of {@code
    /// TeamMemberPolicy#team}, but the shared folder has {@code
    /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared folder
    /// metadata is {@code TeamMemberPolicy#team}.</para>
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderPolicyResultMemberPolicy
    {
        /// <summary>
        /// Variant name of the member policy; it can be tighter than requested when a team folder
        /// restricts it.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Who can add and remove members from the shared folder. Does not include
    /// parent team folder restrictions.</para>
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderPolicyResultResolvedMemberPolicy
    {
        /// <summary>
        /// Variant name of the member management policy, ignoring parent team folder limits.
        /// </summary>
        public string tag;
    }

    /// <summary>
    /// <para>Policies governing a shared folder.</para><para>Policies can be explicitly
    /// applied to a shared folder using
    /// {@link
    /// updateFolderPolicy}.</para>
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderPolicyResultPolicy
    {
        /// <summary>
        /// <para>Who can edit a shared folder. ACLs can be inherited from nested shared
        /// folders or from the containing team folder. If there are multiple reasons an
        /// ACL is inherited, the most open reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has an ACL edit policy of
        /// {@code TeamEditPolicy#admin_only}, but the top-level folder {@code
        /// FolderEditPolicy#editors}, then the |EditPolicy| on the shared folder
        /// metadata is {@code FolderEditPolicy#editors}.</para>
        /// </summary>
        public SharingUpdateFolderPolicyResultAclUpdatePolicy acl_update_policy;

        /// <summary>
        /// <para>The policy of the shared link associated with a folder</para>
        /// </summary>
        public SharingUpdateFolderPolicyResultSharedLinkPolicy shared_link_policy;

        /// <summary>
        /// <para>Who can be a member of a shared folder. Can be restricted by a
        /// containing team folder. If there are multiple reasons a member is
        /// restricted, the most closed reason is included. For example, if a
        /// {@linkplain mofile.TeamFolderMetadata team folder} has a member policy of
        /// {@code TeamMemberPolicy#team}, but the shared folder has {@code
        /// SharedFolderMemberPolicy#anyone}, then the |MemberPolicy| on the shared
        /// folder metadata is {@code TeamMemberPolicy#team}.</para>
        /// </summary>
        public SharingUpdateFolderPolicyResultMemberPolicy member_policy;

        /// <summary>
        /// <para>Who can add and remove members from the shared folder. Does not include
        /// parent team folder restrictions.</para>
        /// </summary>
        public SharingUpdateFolderPolicyResultResolvedMemberPolicy resolved_member_policy;
    }

    /// <summary>
    /// One audience option for a link after the policy update.
    /// </summary>
    [Serializable]
    public class SharingUpdateFolderPolicyResultAudienceOption
    {
        /// <summary>
        /// Variant name of the option.
        /// </summary>
        public string tag;
    }

    #endregion
}
