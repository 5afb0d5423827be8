namespace VelsaRio
{
    /// <summary>
    /// Values go to native methods as integers, so keep their numbers unchanged.
    /// </summary>
    public enum BASS_MGR_SPEAKER_PAIR
    {
        BASS_MGR_SPEAKER_PAIR_FRONT = 0,
        BASS_MGR_SPEAKER_PAIR_CENTER = 2,
        BASS_MGR_SPEAKER_PAIR_SIDE = 6,
        BASS_MGR_SPEAKER_PAIR_REAR = 4
    }
}
