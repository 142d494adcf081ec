-- Schedules the DataCom job to run once, five minutes from now, and reports its next runs.
DECLARE @next datetime, @date int, @time int
SET @next = DATEADD(minute, 5, GETDATE())
SET @date = CONVERT(int, CONVERT(varchar(8), @next, 112))
SET @time = CONVERT(int, REPLACE(CONVERT(varchar(8), @next, 108), ':', ''))
EXEC msdb.dbo.sp_add_jobschedule @job_name = 'OST_ExecDataComProcsJob', @name = 'DataCom in 5 minutes',
    @freq_type = 1, @active_start_date = @date, @active_start_time = @time
SELECT j.name AS Job, s.next_run_date AS NextRunDate, s.next_run_time AS NextRunTime
FROM msdb.dbo.sysjobschedules s JOIN msdb.dbo.sysjobs j ON j.job_id = s.job_id
WHERE j.name = 'OST_ExecDataComProcsJob' AND s.next_run_date > 0
ORDER BY s.next_run_date, s.next_run_time
