namespace Models.Steam
{
    // SteamAPIRequest.cs imports this namespace. Its types (SteamPlayer, PlayerListResponse, GroupMember,
    // ProfileResponse, ProfileInfo) are classes of Models, joined by the aliases in SyteZa/src/GlobalUsings.cs,
    // so the namespace holds no class of its own.
}
