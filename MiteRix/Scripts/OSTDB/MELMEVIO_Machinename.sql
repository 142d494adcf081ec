-- Sets the Open Store's machine name to @NAME and reports it.
UPDATE OSSystem SET MachineName = @NAME
SELECT SystemId, MachineName FROM OSSystem
