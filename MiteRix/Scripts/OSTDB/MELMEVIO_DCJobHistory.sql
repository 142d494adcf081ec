-- The DataCom job's history from msdb, newest first.
SELECT h.run_date, h.run_time, h.step_id, h.step_name, h.run_status, h.run_duration, h.message
FROM msdb.dbo.sysjobhistory h JOIN msdb.dbo.sysjobs j ON j.job_id = h.job_id
WHERE j.name = 'OST_ExecDataComProcsJob'
ORDER BY h.instance_id DESC
