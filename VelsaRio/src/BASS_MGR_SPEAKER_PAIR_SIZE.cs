namespace VelsaRio
{
    /// <summary>
    /// DISABLED is 100, so sizes are not limited to 0 and 1.
    /// </summary>
    public enum BASS_MGR_SPEAKER_PAIR_SIZE
    {
        BASS_MGR_SPEAKER_PAIR_SIZE_SMALL = 0,
        BASS_MGR_SPEAKER_PAIR_SIZE_LARGE = 1,
        BASS_MGR_SPEAKER_PAIR_SIZE_DISABLED = 100
    }
}
