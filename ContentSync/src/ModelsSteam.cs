namespace Models.Steam
{
    // SteamAPIRequest.cs imports this namespace. Its types (SteamPlayer, PlayerListResponse, GroupMember,
    // ProfileResponse, ProfileInfo) are 003's classes, joined by the aliases in 004_SyteZa/src/GlobalUsings.cs,
    // so the namespace holds no class of its own.
}
