/// <summary>
/// Reward kinds for a rewarded video: a time reward, or none.
/// </summary>
public enum RewardedVideoType
{
    TimeReward,   
    none,
    }   
