namespace AssetBundles
{
    using UnityEngine;

    public class AssetDownloadInfo
    {
        // 전체 다운로드 해야할 숫자
        public int maxCnt;
        // 현재 다운로드 중인 숫자 
        public int nowCnt;
        public int errorCnt;

        // 다운로드 퍼센트 0~1
        public float per;

        // 전체 다운로드 사이즈 (byte)
        public double maxSize;
        // 다운로드된 사이즈 ( byte )
        public double DownloadedSize;
        // 현재 다운로드 사이즈 (byte)
        public double curSize;
        // 현재 다운로드 파일의 이름
        public string downName = string.Empty;

        double _speed;
        public double Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                _speed = value;

                // A zero minimum counts as unset, so the first nonzero call seeds it.
                if(minDownSpeed == 0)
                {
                    minDownSpeed = _speed;
                }

                // The minimum is floored at 1: speeds 500 then 0 give a minimum of 1, not 0.
                minDownSpeed = System.Math.Min(System.Math.Max(_speed, 1), minDownSpeed);
                maxDownSpeed = System.Math.Max(_speed, maxDownSpeed);
            }
        }

        public  double minDownSpeed;
        public double maxDownSpeed;
        public double averageSpeed;
        public double ElapsedMilliseconds;
    }
}
