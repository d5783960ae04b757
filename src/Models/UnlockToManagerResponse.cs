/*
 * Response model holding a nullable list of per-item unlock results.
 */
using System.Collections.Generic;
using SyneZo.Core.Models;

namespace SyneZo.Remote.Models;

public class UnlockToManagerResponse : RemoteBaseResponse
{
    public List<UnlockTestDataResponse>? UnlockResultList { get; set; }
}
