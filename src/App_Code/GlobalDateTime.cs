// The member of the site's GlobalDateTime that JobMaster.CandidateUpdate calls.
public class GlobalDateTime {
    // The system's time zones. Mono leaves the local zone out of them on some machines
    // (Etc/UTC), and callers look TimeZoneInfo.Local up in the list, so it is added then.
    public System.Collections.ObjectModel.ReadOnlyCollection<System.TimeZoneInfo> ShowPossibleTimeZones() {
        System.Collections.Generic.List<System.TimeZoneInfo> list = new System.Collections.Generic.List<System.TimeZoneInfo>(System.TimeZoneInfo.GetSystemTimeZones());
        if (!list.Contains(System.TimeZoneInfo.Local)) {
            list.Add(System.TimeZoneInfo.Local);
        }
        return list.AsReadOnly();
    }
}
